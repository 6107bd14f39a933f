using System;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.SupportDialogs.RibbonCustomizationProvider;
using Infragistics.Win.UltraWinToolbars;

namespace Example
{
	/// <summary>The toolbars manager's part: it asks its customization provider to show the dialog on its ribbon, and
	/// undoes the dialog's changes when it is not closed with OK.</summary>
	internal static class RibbonJob
	{
		internal static void Ribbon(IWin32Window owner)
		{
			Customize(RibbonCustomizationType.Ribbon);
		}

		internal static void Qat(IWin32Window owner)
		{
			Customize(RibbonCustomizationType.QAT);
		}

		private static void Customize(RibbonCustomizationType type)
		{
			using (UltraRibbonCustomizationProvider provider = new UltraRibbonCustomizationProvider())
			using (Form window = new Form())
			using (UltraToolbarsManager manager = CreateManager(window))
			using (MemoryStream layout = new MemoryStream())
			{
				manager.SaveAsBinary(layout, true);
				DialogResult result = ((IRibbonCustomizationProvider)provider).ShowCustomizationDialog(manager, type);
				Console.WriteLine("DialogResult: " + result);
				if (result != DialogResult.OK)
				{
					layout.Position = 0;
					manager.LoadFromBinary(layout);
				}
				if (type == RibbonCustomizationType.QAT)
				{
					foreach (ToolBase tool in manager.Ribbon.QuickAccessToolbar.Tools)
						Console.WriteLine("QAT tool: " + tool.Key);
					return;
				}

				foreach (RibbonTab tab in manager.Ribbon.Tabs)
				{
					string context = tab.ContextualTabGroup != null ? " [" + tab.ContextualTabGroup.Caption + "]" : "";
					Console.WriteLine("Tab: " + tab.Caption + context + (tab.Visible ? "" : " (hidden)"));
					foreach (RibbonGroup group in tab.Groups)
					{
						Console.WriteLine("  Group: " + group.Caption + (group.Visible ? "" : " (hidden)"));
						foreach (ToolBase tool in group.Tools)
							Console.WriteLine("    Tool: " + tool.Key);
					}
				}
			}
		}

		/// <summary>A manager on the window with a ribbon of its own: two tabs, a contextual tab group, groups, tools.</summary>
		private static UltraToolbarsManager CreateManager(Form window)
		{
			UltraToolbarsManager manager = new UltraToolbarsManager();
			manager.BeginInit();
			manager.DockWithinContainer = window;
			foreach (string key in new[] { "New", "Open", "Save", "Cut", "Copy", "Paste", "Chart" })
			{
				ButtonTool tool = new ButtonTool(key);
				tool.SharedProps.Caption = key;
				manager.Tools.Add(tool);
			}

			AddTab(manager, "Home", "File:New,Open,Save", "Clipboard:Cut,Copy,Paste");
			AddTab(manager, "Insert", "Illustrations:Chart");
			ContextualTabGroup tools = new ContextualTabGroup("ChartTools", "Chart Tools");
			manager.Ribbon.ContextualTabGroups.Add(tools);
			tools.Tabs.Add(AddTab(manager, "Design", "Layout:Copy"));
			manager.Ribbon.QuickAccessToolbar.Tools.AddTool("Save");
			manager.EndInit();
			return manager;
		}

		private static RibbonTab AddTab(UltraToolbarsManager manager, string caption, params string[] groups)
		{
			RibbonTab tab = new RibbonTab(caption, caption);
			manager.Ribbon.Tabs.Add(tab);
			foreach (string spec in groups)
			{
				string[] parts = spec.Split(':');
				RibbonGroup group = new RibbonGroup(parts[0], parts[0]);
				tab.Groups.Add(group);
				foreach (string key in parts[1].Split(','))
					group.Tools.AddTool(key);
			}
			return tab;
		}
	}
}
