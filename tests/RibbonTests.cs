using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.SupportDialogs.RibbonCustomizationProvider;
using Infragistics.Win.UltraMessageBox;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Xunit;

namespace Infragistics.Win.SupportDialogs.Tests
{
	/// <summary>Ribbon customization through the provider, as the toolbars manager calls it.</summary>
	public class RibbonTests : IDisposable
	{
		private UltraRibbonCustomizationProvider provider;
		private readonly UltraToolbarsManager manager;

		public RibbonTests()
		{
			Licensing.BeginBehindCheck();
			this.provider = new UltraRibbonCustomizationProvider();
			this.manager = CreateManager();
		}

		internal UltraRibbonCustomizationProvider Provider
		{
			get { return this.provider; }
		}

		internal UltraToolbarsManager Manager
		{
			get { return this.manager; }
		}

		public void Dispose()
		{
			this.manager.Dispose();
			this.provider.Dispose();
		}

		/// <summary>Two tabs (Home: File, Clipboard; a contextual Design: Layout), five tools, Save on the QAT.</summary>
		internal static UltraToolbarsManager CreateManager()
		{
			UltraToolbarsManager manager = new UltraToolbarsManager();
			manager.BeginInit();
			foreach (string key in new[] { "New", "Save", "Cut", "Paste", "Chart" })
				manager.Tools.Add(new ButtonTool(key));
			RibbonTab home = new RibbonTab("Home", "Home");
			manager.Ribbon.Tabs.Add(home);
			home.Groups.Add(new RibbonGroup("File", "File"));
			home.Groups.Add(new RibbonGroup("Clipboard", "Clipboard"));
			home.Groups["File"].Tools.AddTool("New");
			home.Groups["File"].Tools.AddTool("Save");
			home.Groups["Clipboard"].Tools.AddTool("Cut");
			RibbonTab design = new RibbonTab("Design", "Design");
			manager.Ribbon.Tabs.Add(design);
			design.Groups.Add(new RibbonGroup("Layout", "Layout"));
			ContextualTabGroup chartTools = new ContextualTabGroup("ChartTools", "Chart Tools");
			manager.Ribbon.ContextualTabGroups.Add(chartTools);
			chartTools.Tabs.Add(design);
			manager.Ribbon.QuickAccessToolbar.Tools.AddTool("Save");
			manager.EndInit();
			return manager;
		}

		/// <summary>Shows the dialog through the provider, runs <paramref name="act"/> on its control, then presses OK.</summary>
		internal DialogResult Customize(RibbonCustomizationType type, string control, Action<CustomizationControlBase> act)
		{
			return Ui.WhenShown<RibbonCustomizationDialog, DialogResult>(
				() => ((IRibbonCustomizationProvider)this.provider).ShowCustomizationDialog(this.manager, type),
				dialog =>
				{
					act(Ui.Field<CustomizationControlBase>(dialog, control));
					Ui.Field<UltraButton>(dialog, "btnOK").PerformClick();
				});
		}

		internal static UltraTreeNode Find(CustomizationControlBase control, string tree, string path)
		{
			TreeNodesCollection nodes = Ui.Field<UltraTree>(control, tree).Nodes;
			UltraTreeNode found = null;
			foreach (string text in path.Split('/'))
			{
				found = null;
				foreach (UltraTreeNode node in nodes)
					if (node.Text == text)
						found = node;
				Assert.True(found != null, "no node " + path);
				nodes = found.Nodes;
			}
			return found;
		}

		internal static void Click(CustomizationControlBase control, string button)
		{
			Ui.Field<UltraButton>(control, button).PerformClick();
		}

		[Fact]
		public void AddsAToolToAGroupAndANewTabThroughTheProvider()
		{
			DialogResult result = this.Customize(RibbonCustomizationType.Ribbon, "ribbonCustomizationControl1", control =>
			{
				Find(control, "treeRibbonLayoutView", "Main Tabs/Home").Selected = true;
				Click(control, "btnAddTab");
				Find(control, "treeAvailableItemView", "Chart").Selected = true;
				Click(control, "btnAdd");
			});

			Assert.Equal(DialogResult.OK, result);
			RibbonTab tab = this.manager.Ribbon.Tabs[1];
			Assert.Equal(3, this.manager.Ribbon.Tabs.Count);
			Assert.False(tab.IsStockItem);
			Assert.Equal("New Tab", tab.Caption);
			Assert.Equal(new[] { "Chart" }, Keys(tab.Groups[0].Tools));
		}

		[Fact]
		public void TheDialogEventsCanCancelItAndChangeItsResult()
		{
			bool shown = false;
			this.provider.BeforeCustomizationDialogDisplayed += (s, e) => e.Cancel = true;
			Assert.Equal(DialogResult.Cancel, this.Customize(RibbonCustomizationType.Ribbon, "ribbonCustomizationControl1", c => shown = true));
			Assert.False(shown);

			this.provider.Dispose();
			this.provider = new UltraRibbonCustomizationProvider();
			this.provider.AfterCustomizationDialogClosed += (s, e) => e.DialogResult = DialogResult.Retry;
			Assert.Equal(DialogResult.Retry, this.Customize(RibbonCustomizationType.Ribbon, "ribbonCustomizationControl1", c => shown = true));
			Assert.True(shown);
			Assert.Throws<InvalidEnumArgumentException>(() => this.provider.DefaultSerializationFormat = (SerializationFormat)7);
		}

		[Fact]
		public void StockItemsChangeOnlyAsTheModificationOptionsAllow()
		{
			Action<CustomizationControlBase> addChartAndMoveClipboardUp = control =>
			{
				Find(control, "treeAvailableItemView", "Chart").Selected = true;
				Find(control, "treeRibbonLayoutView", "Main Tabs/Home/Clipboard").Selected = true;
				Assert.Equal(this.provider.StockItemModificationOptions != StockItemModificationOption.None, Ui.Field<UltraButton>(control, "btnAdd").Enabled);
				Click(control, "btnAdd");
				Find(control, "treeRibbonLayoutView", "Main Tabs/Home/Clipboard").Selected = true;
				Click(control, "btnMoveUp");
			};
			RibbonTab home = this.manager.Ribbon.Tabs["Home"];

			this.Customize(RibbonCustomizationType.Ribbon, "ribbonCustomizationControl1", addChartAndMoveClipboardUp);
			Assert.Equal(new[] { "Cut" }, Keys(home.Groups["Clipboard"].Tools));
			Assert.Equal("File", home.Groups[0].Key);

			this.provider.StockItemModificationOptions = StockItemModificationOption.AllowGroupAddTools | StockItemModificationOption.AllowGroupReposition;
			this.Customize(RibbonCustomizationType.Ribbon, "ribbonCustomizationControl1", addChartAndMoveClipboardUp);
			Assert.Equal(new[] { "Chart", "Cut" }, Keys(home.Groups["Clipboard"].Tools));
			Assert.Equal(new[] { "Clipboard", "File" }, new[] { home.Groups[0].Key, home.Groups[1].Key });
		}

		[Fact]
		public void ResettingATabRestoresOnlyThatTab()
		{
			RibbonTabCollection tabs = this.manager.Ribbon.Tabs;
			tabs["Home"].Groups.Remove(tabs["Home"].Groups["File"]);
			tabs["Design"].Caption = "Renamed";
			this.Customize(RibbonCustomizationType.Ribbon, "ribbonCustomizationControl1", control =>
			{
				UltraToolbarsManager menus = Ui.Field<UltraToolbarsManager>(control, "contextMenuManager");
				UltraTree layout = Ui.Field<UltraTree>(control, "treeRibbonLayoutView");
				layout.Nodes[0].Selected = true;
				menus.ShowPopup("RibbonLayoutContext", Point.Empty, layout);
				Assert.True(((PopupMenuTool)menus.Tools["RibbonLayoutContext"]).IsOpen);
				menus.PerformEscapeKey();

				Find(control, "treeRibbonLayoutView", "Main Tabs/Home/Clipboard").Selected = true;
				((PopupMenuTool)menus.Tools["ResetDropDown"]).Tools["ResetSelectedTab"].PerformClick();
			});

			Assert.Equal("File", tabs["Home"].Groups[0].Key);
			Assert.Equal(2, tabs["Home"].Groups.Count);
			Assert.Equal("Renamed", tabs["Design"].Caption);
		}

		[Fact]
		public void AnExportedCustomizationIsImportedBack()
		{
			string file = Path.GetTempFileName();
			string bad = Path.GetTempFileName();
			File.WriteAllText(bad, "not a ribbon");
			string message = null;
			UltraMessageBoxManager.ShowHandler = info => { message = info.Text; return DialogResult.OK; };
			try
			{
				this.Customize(RibbonCustomizationType.Ribbon, "ribbonCustomizationControl1", control =>
				{
					Find(control, "treeRibbonLayoutView", "Main Tabs/Home").Selected = true;
					Click(control, "btnAddTab");
					control.Export(file, SerializationFormat.Xml);
					this.manager.Ribbon.Tabs.Remove(this.manager.Ribbon.Tabs[1]);
					UltraComboEditor categories = Ui.Field<UltraComboEditor>(control, "cboAvailableItems");
					categories.SelectedIndex = categories.Items.Count - 1;

					control.Import(bad, SerializationFormat.Binary);
					Assert.Contains(bad, message);
					control.Import(file, SerializationFormat.Binary);
					Find(control, "treeRibbonLayoutView", "Main Tabs/New Tab/New Group");
					Find(control, "treeAvailableItemView", "Custom Tabs/New Tab/New Group");
				});
			}
			finally
			{
				UltraMessageBoxManager.ShowHandler = null;
				File.Delete(file);
				File.Delete(bad);
			}

			RibbonTabCollection tabs = this.manager.Ribbon.Tabs;
			Assert.Equal(new[] { "Home", "New Tab", "Design" }, new[] { tabs[0].Caption, tabs[1].Caption, tabs[2].Caption });
		}

		internal static string[] Keys(ToolsCollection tools)
		{
			string[] keys = new string[tools.Count];
			for (int i = 0; i < keys.Length; i++)
				keys[i] = tools[i].Key;
			return keys;
		}
	}
}
