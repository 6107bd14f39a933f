using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.SupportDialogs.RibbonCustomizationProvider;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Xunit;

namespace Infragistics.Win.SupportDialogs.Tests
{
	/// <summary>QAT customization and ModifyDialog, in the dialog the provider shows (on the manager of RibbonTests).</summary>
	public class QatTests : IDisposable
	{
		private const string Qat = "qatCustomizationControl1";
		private readonly RibbonTests host = new RibbonTests();

		public void Dispose()
		{
			this.host.Dispose();
		}

		private ToolsCollection QatTools
		{
			get { return this.host.Manager.Ribbon.QuickAccessToolbar.Tools; }
		}

		private static void Add(CustomizationControlBase control, string tool)
		{
			RibbonTests.Find(control, "treeAvailableItemView", tool).Selected = true;
			RibbonTests.Click(control, "btnAdd");
		}

		[Fact]
		public void AddsAndReordersQatToolsThroughTheProvider()
		{
			DialogResult result = this.host.Customize(RibbonCustomizationType.QAT, Qat, control =>
			{
				Add(control, "Cut");
				Add(control, "Paste");
				RibbonTests.Click(control, "btnMoveUp");
			});

			Assert.Equal(DialogResult.OK, result);
			Assert.Equal(new[] { "Save", "Paste", "Cut" }, RibbonTests.Keys(this.QatTools));
		}

		[Fact]
		public void RefusesToolsThatCannotBeAddedAndFollowsTheManagersTools()
		{
			UltraToolbarsManager manager = this.host.Manager;
			manager.Tools.Add(new LabelTool("Label"));
			this.host.Customize(RibbonCustomizationType.QAT, Qat, control =>
			{
				Assert.Throws<Xunit.Sdk.TrueException>(() => RibbonTests.Find(control, "treeAvailableItemView", "Label"));
				RibbonTests.Find(control, "treeAvailableItemView", "Save").Selected = true;
				Assert.False(Ui.Field<UltraButton>(control, "btnAdd").Enabled);
				RibbonTests.Click(control, "btnAdd");
				Assert.Equal(new[] { "Save" }, RibbonTests.Keys(this.QatTools));

				manager.Tools.Remove(manager.Tools["Save"]);
				Assert.Equal(0, Ui.Field<UltraTree>(control, "treeRibbonLayoutView").Nodes.Count);
			});
		}

		[Fact]
		public void ResetRestoresTheQat()
		{
			QuickAccessToolbar qat = this.host.Manager.Ribbon.QuickAccessToolbar;
			this.host.Customize(RibbonCustomizationType.QAT, Qat, control =>
			{
				Add(control, "Cut");
				UltraCheckEditor showBelow = Ui.Field<UltraCheckEditor>(control, "cbShowBelow");
				showBelow.Checked = true;
				Assert.Equal(QuickAccessToolbarLocation.BelowRibbon, qat.Location);
				Assert.Equal(new[] { "Save", "Cut" }, RibbonTests.Keys(qat.Tools));

				UltraToolbarsManager menus = Ui.Field<UltraToolbarsManager>(control, "contextMenuManager");
				((PopupMenuTool)menus.Tools["ResetDropDown"]).Tools["ResetQAT"].PerformClick();
				Assert.False(showBelow.Checked);
				Assert.Equal(1, Ui.Field<UltraTree>(control, "treeRibbonLayoutView").Nodes.Count);
			});

			Assert.Equal(new[] { "Save" }, RibbonTests.Keys(qat.Tools));
			Assert.Equal(QuickAccessToolbarLocation.AboveRibbon, qat.Location);
		}

		/// <summary>Opens ModifyDialog (an internal form) from the context menu of the layout node at
		/// <paramref name="path"/> and runs <paramref name="act"/> on it.</summary>
		private static void Modify(CustomizationControlBase control, string path, Action<Form> act)
		{
			RibbonTests.Find(control, "treeRibbonLayoutView", path).Selected = true;
			UltraToolbarsManager menus = Ui.Field<UltraToolbarsManager>(control, "contextMenuManager");
			menus.ShowPopup("RibbonLayoutContext", Point.Empty, Ui.Field<UltraTree>(control, "treeRibbonLayoutView"));
			ToolBase modify = ((PopupMenuTool)menus.Tools["RibbonLayoutContext"]).Tools["Modify"];
			Type dialog = typeof(CustomizationControlBase).Assembly.GetType(typeof(CustomizationControlBase).Namespace + ".ModifyDialog");
			typeof(Ui).GetMethod("WhenShown", BindingFlags.Static | BindingFlags.NonPublic).MakeGenericMethod(dialog, typeof(bool))
				.Invoke(null, new object[] { (Func<bool>)(() => { modify.PerformClick(); return true; }), act });
		}

		[Fact]
		public void ModifyDialogRenamesAGroupAndChangesAToolsImages()
		{
			UltraToolbarsManager manager = this.host.Manager;
			manager.ImageListSmall = new ImageList();
			manager.ImageListSmall.Images.Add("a", new Bitmap(16, 16));
			manager.ImageListSmall.Images.Add("b", new Bitmap(16, 16));
			string file = Path.GetTempFileName();
			new Bitmap(32, 32).Save(file);
			this.host.Provider.StockItemModificationOptions = StockItemModificationOption.All;
			try
			{
				this.host.Customize(RibbonCustomizationType.Ribbon, "ribbonCustomizationControl1", control =>
				{
					Modify(control, "Main Tabs/Home/Clipboard", form =>
					{
						Ui.Field<UltraTextEditor>(form, "tbCaption").Text = "Edit";
						Ui.Field<UltraButton>(form, "btnOK").PerformClick();
					});
					Modify(control, "Main Tabs/Home/File/New", form =>
					{
						UltraListView small = Ui.Field<UltraListView>(form, "lvSmall");
						small.SelectedItems.Add(small.Items["b"]);
						Assert.True((bool)Ui.Call(Ui.Field<object>(form, "imageSelectorOnLargeTab"), "LoadImage", file));
						Ui.Field<UltraButton>(form, "btnOK").PerformClick();
					});
					Modify(control, "Main Tabs/Home/File/Save", form => Ui.Field<UltraButton>(form, "btnOK").PerformClick());
				});
			}
			finally
			{
				File.Delete(file);
			}

			RibbonTab home = manager.Ribbon.Tabs["Home"];
			Assert.Equal("Edit", home.Groups["Clipboard"].Caption);
			ToolBase tool = home.Groups["File"].Tools["New"];
			Assert.Equal("b", tool.RibbonCustomizedSmallImage);
			Assert.Equal(new Size(32, 32), ((Image)tool.RibbonCustomizedLargeImage).Size);
			Assert.Null(home.Groups["File"].Tools["Save"].CustomizedCaption);
		}
	}
}
