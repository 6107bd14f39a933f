// Stand-in for a part of the suite's Infragistics.Win.UltraWinToolbars namespace (saving and loading a manager's tools
// and ribbon, and its restore point), which can't be had here; written only from how this project's code calls it.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml.Linq;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>The state of a manager (root tools, ribbon, QAT, application menus) as an element tree, written as XML
	/// or in a binary form of the same tree.</summary>
	internal static class ToolbarsPersistence
	{
		private const string RootName = "ToolbarsManager";
		private static readonly byte[] BinaryMagic = Encoding.ASCII.GetBytes("UTBMBIN1");

		#region Save

		internal static XElement Save(UltraToolbarsManager manager)
		{
			XElement tools = new XElement("Tools");
			foreach (ToolBase tool in manager.Tools.Items)
				tools.Add(SaveRootTool(tool));

			return new XElement(RootName, new XAttribute("Version", 1), tools, SaveRibbon(manager.Ribbon));
		}

		private static XElement SaveRootTool(ToolBase tool)
		{
			SharedProps props = tool.SharedPropsField;
			XElement element = new XElement("Tool");
			Set(element, "Type", tool.GetType().AssemblyQualifiedName);
			Set(element, "Key", tool.Key);
			Set(element, "Caption", props.Caption);
			Set(element, "Enabled", props.Enabled);
			Set(element, "Visible", props.Visible);
			Set(element, "Checked", props.IsChecked);
			Set(element, "Popular", props.IsPopularCommand);
			Set(element, "Stock", tool.IsStockItemField);

			if (props.Group != null)
			{
				Set(element, "GroupTab", props.Group.Tab != null ? props.Group.Tab.Key : null);
				Set(element, "Group", props.Group.Key);
			}

			if (props.MenuToolsOrNull != null)
				SaveInstances(element, props.MenuToolsOrNull);

			return element;
		}

		private static void SaveInstances(XElement parent, ToolsCollection tools)
		{
			foreach (ToolBase tool in tools.Items)
			{
				XElement element = new XElement("Instance");
				Set(element, "Key", tool.Key);
				if (tool.InstancePropsOrNull != null)
				{
					Set(element, "Caption", tool.InstancePropsOrNull.Caption);
					Set(element, "Visible", tool.InstancePropsOrNull.Visible);
					Set(element, "FirstInGroup", tool.InstancePropsOrNull.IsFirstInGroup);
				}
				Set(element, "CustomizedCaption", tool.CustomizedCaption);
				Set(element, "RibbonVisibility", tool.RibbonCustomizedVisibility);
				Set(element, "PreferredSize", tool.RibbonCustomizedPreferredSize);
				Set(element, "MinimumSize", tool.RibbonCustomizedMinimumSize);
				SetImage(element, "SmallImage", tool.RibbonCustomizedSmallImage);
				SetImage(element, "LargeImage", tool.RibbonCustomizedLargeImage);
				Set(element, "Stock", tool.IsStockItemField);
				parent.Add(element);
			}
		}

		private static XElement SaveRibbon(Ribbon ribbon)
		{
			XElement element = new XElement("Ribbon");
			Set(element, "FileMenuStyle", ribbon.FileMenuStyle);
			Set(element, "SelectedTab", ribbon.SelectedTab != null ? ribbon.SelectedTab.Key : null);
			Set(element, "Minimized", ribbon.IsMinimized);

			foreach (ContextualTabGroup group in ribbon.ContextualTabGroups)
			{
				XElement groupElement = new XElement("ContextualTabGroup");
				Set(groupElement, "Key", group.Key);
				Set(groupElement, "Caption", group.Caption);
				element.Add(groupElement);
			}

			foreach (RibbonTab tab in ribbon.Tabs.Items)
			{
				XElement tabElement = new XElement("Tab");
				Set(tabElement, "Key", tab.Key);
				Set(tabElement, "Caption", tab.Caption);
				Set(tabElement, "Visible", tab.Visible);
				Set(tabElement, "Stock", tab.IsStockItemField);
				Set(tabElement, "ContextualTabGroup", tab.ContextualTabGroup != null ? tab.ContextualTabGroup.Key : null);
				SetImage(tabElement, "Image", tab.RibbonCustomizedImage);

				foreach (RibbonGroup group in tab.Groups.Items)
				{
					XElement groupElement = new XElement("Group");
					Set(groupElement, "Key", group.Key);
					Set(groupElement, "Caption", group.Caption);
					Set(groupElement, "Visible", group.Visible);
					Set(groupElement, "Stock", group.IsStockItemField);
					Set(groupElement, "PreferredToolSize", group.PreferredToolSize);
					if (group.HasSettings)
						Set(groupElement, "CanCollapse", group.Settings.CanCollapse);
					SetImage(groupElement, "CaptionImage", group.RibbonCustomizedCaptionImage);
					SetImage(groupElement, "CollapsedImage", group.RibbonCustomizedCollapsedImage);
					SaveInstances(groupElement, group.Tools);
					tabElement.Add(groupElement);
				}

				element.Add(tabElement);
			}

			QuickAccessToolbar qat = ribbon.QuickAccessToolbar;
			XElement qatElement = new XElement("QuickAccessToolbar");
			Set(qatElement, "Location", qat.Location);
			Set(qatElement, "Visible", qat.Visible);
			SaveInstances(qatElement, qat.Tools);
			element.Add(qatElement);

			ApplicationMenu applicationMenu = ribbon.ApplicationMenu;
			if (applicationMenu.HasToolAreaLeft)
				element.Add(SaveArea("ToolAreaLeft", applicationMenu.ToolAreaLeft));
			if (applicationMenu.HasToolAreaRight)
				element.Add(SaveArea("ToolAreaRight", applicationMenu.ToolAreaRight));
			if (applicationMenu.HasFooterToolbar)
				element.Add(SaveArea("FooterToolbar", applicationMenu.FooterToolbar));
			if (ribbon.ApplicationMenu2010.HasNavigationMenu)
				element.Add(SaveArea("NavigationMenu", ribbon.ApplicationMenu2010.NavigationMenu));

			return element;
		}

		private static XElement SaveArea(string name, ApplicationMenuArea area)
		{
			XElement element = new XElement(name);
			Set(element, "UseLargeImages", area.Settings.UseLargeImages);
			SaveInstances(element, area.Tools);
			return element;
		}

		#endregion Save

		#region Load

		internal static void Load(UltraToolbarsManager manager, XElement root)
		{
			if (root == null || root.Name != RootName)
				throw new InvalidDataException("The data does not describe a toolbars manager.");

			manager.Ribbon.ClearForLoad();
			manager.Tools.ClearForLoad();

			XElement toolsElement = root.Element("Tools");
			List<XElement> toolElements = toolsElement != null ? new List<XElement>(toolsElement.Elements("Tool")) : new List<XElement>();

			foreach (XElement element in toolElements)
			{
				ToolBase tool = CreateTool(Get(element, "Type"), Get(element, "Key"));
				SharedProps props = tool.SharedPropsField;
				props.Caption = Get(element, "Caption");
				props.Enabled = GetBool(element, "Enabled", true);
				props.Visible = GetBool(element, "Visible", true);
				props.IsChecked = GetBool(element, "Checked", false);
				props.IsPopularCommand = GetBool(element, "Popular", false);
				tool.IsStockItemField = GetBool(element, "Stock", false);
				manager.Tools.AddInternal(tool);
			}

			// Menu contents once every root tool exists.
			foreach (XElement element in toolElements)
			{
				ToolBase tool = manager.Tools.Find(Get(element, "Key"));
				if (tool != null && element.Elements("Instance").GetEnumerator().MoveNext())
					LoadInstances(manager, element, tool.SharedPropsField.MenuTools);
			}

			XElement ribbonElement = root.Element("Ribbon");
			if (ribbonElement != null)
				LoadRibbon(manager, ribbonElement);

			// The QAT's group tools find their groups.
			foreach (XElement element in toolElements)
			{
				string groupKey = Get(element, "Group");
				ToolBase tool = manager.Tools.Find(Get(element, "Key"));
				if (groupKey != null && tool != null)
					tool.SharedPropsField.Group = manager.Ribbon.FindGroup(Get(element, "GroupTab"), groupKey);
			}
		}

		private static ToolBase CreateTool(string typeName, string key)
		{
			Type type = typeName != null ? Type.GetType(typeName, false) : null;
			if (type != null && typeof(ToolBase).IsAssignableFrom(type) && !type.IsAbstract)
			{
				try
				{
					return (ToolBase)Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
						null, new object[] { key }, CultureInfo.InvariantCulture);
				}
				catch (MissingMethodException)
				{
				}
				catch (TargetInvocationException)
				{
				}
			}
			return new ButtonTool(key);
		}

		private static void LoadInstances(UltraToolbarsManager manager, XElement parent, ToolsCollection tools)
		{
			foreach (XElement element in parent.Elements("Instance"))
			{
				ToolBase root = manager.Tools.Find(Get(element, "Key"));
				if (root == null)
					continue;

				ToolBase tool = root.CloneTool(true);
				if (element.Attribute("Caption") != null || element.Attribute("Visible") != null || element.Attribute("FirstInGroup") != null)
				{
					tool.InstanceProps.Caption = Get(element, "Caption");
					tool.InstanceProps.Visible = GetEnum(element, "Visible", DefaultableBoolean.Default);
					tool.InstanceProps.IsFirstInGroup = GetBool(element, "FirstInGroup", false);
				}
				tool.CustomizedCaption = Get(element, "CustomizedCaption");
				tool.RibbonCustomizedVisibility = GetEnum(element, "RibbonVisibility", DefaultableBoolean.Default);
				tool.RibbonCustomizedPreferredSize = GetEnum(element, "PreferredSize", RibbonToolSize.Default);
				tool.RibbonCustomizedMinimumSize = GetEnum(element, "MinimumSize", RibbonToolSize.Default);
				tool.RibbonCustomizedSmallImage = GetImage(element, "SmallImage");
				tool.RibbonCustomizedLargeImage = GetImage(element, "LargeImage");
				tool.IsStockItemField = GetBool(element, "Stock", false);
				tools.InsertInternal(tools.Count, tool);
			}
		}

		private static void LoadRibbon(UltraToolbarsManager manager, XElement element)
		{
			Ribbon ribbon = manager.Ribbon;
			ribbon.FileMenuStyle = GetEnum(element, "FileMenuStyle", FileMenuStyle.Default);
			ribbon.IsMinimized = GetBool(element, "Minimized", false);

			foreach (XElement groupElement in element.Elements("ContextualTabGroup"))
				ribbon.ContextualTabGroups.Add(new ContextualTabGroup(Get(groupElement, "Key"), Get(groupElement, "Caption")));

			foreach (XElement tabElement in element.Elements("Tab"))
			{
				RibbonTab tab = new RibbonTab(Get(tabElement, "Key"), Get(tabElement, "Caption"));
				tab.Visible = GetBool(tabElement, "Visible", true);
				tab.IsStockItemField = GetBool(tabElement, "Stock", false);
				tab.RibbonCustomizedImage = GetImage(tabElement, "Image");
				ribbon.Tabs.Add(tab);

				string groupKey = Get(tabElement, "ContextualTabGroup");
				if (groupKey != null && ribbon.ContextualTabGroups.Exists(groupKey))
					tab.ContextualTabGroup = ribbon.ContextualTabGroups[groupKey];

				foreach (XElement groupElement in tabElement.Elements("Group"))
				{
					RibbonGroup group = new RibbonGroup(Get(groupElement, "Key"), Get(groupElement, "Caption"));
					group.Visible = GetBool(groupElement, "Visible", true);
					group.IsStockItemField = GetBool(groupElement, "Stock", false);
					group.PreferredToolSize = GetEnum(groupElement, "PreferredToolSize", RibbonToolSize.Default);
					if (groupElement.Attribute("CanCollapse") != null)
						group.Settings.CanCollapse = GetEnum(groupElement, "CanCollapse", DefaultableBoolean.Default);
					group.RibbonCustomizedCaptionImage = GetImage(groupElement, "CaptionImage");
					group.RibbonCustomizedCollapsedImage = GetImage(groupElement, "CollapsedImage");
					tab.Groups.InsertInternal(tab.Groups.Count, group);
					LoadInstances(manager, groupElement, group.Tools);
				}
			}

			string selectedTab = Get(element, "SelectedTab");
			if (selectedTab != null && ribbon.Tabs.Exists(selectedTab))
				ribbon.SelectedTab = ribbon.Tabs[selectedTab];

			XElement qatElement = element.Element("QuickAccessToolbar");
			if (qatElement != null)
			{
				ribbon.QuickAccessToolbar.Location = GetEnum(qatElement, "Location", QuickAccessToolbarLocation.AboveRibbon);
				ribbon.QuickAccessToolbar.Visible = GetBool(qatElement, "Visible", true);
				LoadInstances(manager, qatElement, ribbon.QuickAccessToolbar.Tools);
			}

			LoadArea(manager, element.Element("ToolAreaLeft"), () => ribbon.ApplicationMenu.ToolAreaLeft);
			LoadArea(manager, element.Element("ToolAreaRight"), () => ribbon.ApplicationMenu.ToolAreaRight);
			LoadArea(manager, element.Element("FooterToolbar"), () => ribbon.ApplicationMenu.FooterToolbar);
			LoadArea(manager, element.Element("NavigationMenu"), () => ribbon.ApplicationMenu2010.NavigationMenu);
		}

		private static void LoadArea(UltraToolbarsManager manager, XElement element, Func<ApplicationMenuArea> getArea)
		{
			if (element == null)
				return;

			ApplicationMenuArea area = getArea();
			area.Settings.UseLargeImages = GetEnum(element, "UseLargeImages", DefaultableBoolean.Default);
			LoadInstances(manager, element, area.Tools);
		}

		#endregion Load

		#region Attribute values

		private static void Set(XElement element, string name, object value)
		{
			if (value == null)
				return;

			string text = value is bool ? ((bool)value ? "True" : "False") : Convert.ToString(value, CultureInfo.InvariantCulture);
			element.SetAttributeValue(name, text);
		}

		private static string Get(XElement element, string name)
		{
			XAttribute attribute = element.Attribute(name);
			return attribute != null ? attribute.Value : null;
		}

		private static bool GetBool(XElement element, string name, bool defaultValue)
		{
			string text = Get(element, name);
			return text != null ? string.Equals(text, "True", StringComparison.OrdinalIgnoreCase) : defaultValue;
		}

		private static T GetEnum<T>(XElement element, string name, T defaultValue) where T : struct
		{
			string text = Get(element, name);
			T value;
			return text != null && Enum.TryParse(text, out value) ? value : defaultValue;
		}

		// An image is kept as a key ("K:") or as PNG data ("I:").
		private static void SetImage(XElement element, string name, object value)
		{
			string key = value as string;
			if (key != null)
			{
				Set(element, name, "K:" + key);
				return;
			}

			Image image = value as Image;
			if (image != null)
			{
				using (MemoryStream stream = new MemoryStream())
				{
					image.Save(stream, ImageFormat.Png);
					Set(element, name, "I:" + Convert.ToBase64String(stream.ToArray()));
				}
			}
		}

		private static object GetImage(XElement element, string name)
		{
			string text = Get(element, name);
			if (text == null || text.Length < 2)
				return null;

			if (text.StartsWith("K:", StringComparison.Ordinal))
				return text.Substring(2);

			using (MemoryStream stream = new MemoryStream(Convert.FromBase64String(text.Substring(2))))
			using (Image image = Image.FromStream(stream))
				return new Bitmap(image);
		}

		#endregion Attribute values

		#region Formats

		internal static XElement ReadXml(Stream stream)
		{
			XElement root = XDocument.Load(stream).Root;
			if (root == null || root.Name != RootName)
				throw new InvalidDataException("The data does not describe a toolbars manager.");
			return root;
		}

		internal static void WriteBinary(Stream stream, XElement root)
		{
			using (BinaryWriter writer = new BinaryWriter(stream, Encoding.UTF8, true))
			{
				writer.Write(BinaryMagic);
				WriteElement(writer, root);
			}
		}

		private static void WriteElement(BinaryWriter writer, XElement element)
		{
			writer.Write(element.Name.LocalName);

			List<XAttribute> attributes = new List<XAttribute>(element.Attributes());
			writer.Write(attributes.Count);
			foreach (XAttribute attribute in attributes)
			{
				writer.Write(attribute.Name.LocalName);
				writer.Write(attribute.Value);
			}

			List<XElement> children = new List<XElement>(element.Elements());
			writer.Write(children.Count);
			foreach (XElement child in children)
				WriteElement(writer, child);
		}

		internal static XElement ReadBinary(Stream stream)
		{
			using (BinaryReader reader = new BinaryReader(stream, Encoding.UTF8, true))
			{
				byte[] magic = reader.ReadBytes(BinaryMagic.Length);
				if (magic.Length != BinaryMagic.Length)
					throw new InvalidDataException("The data is not a binary toolbars manager layout.");
				for (int i = 0; i < magic.Length; i++)
				{
					if (magic[i] != BinaryMagic[i])
						throw new InvalidDataException("The data is not a binary toolbars manager layout.");
				}

				XElement root = ReadElement(reader);
				if (root.Name != RootName)
					throw new InvalidDataException("The data does not describe a toolbars manager.");
				return root;
			}
		}

		private static XElement ReadElement(BinaryReader reader)
		{
			XElement element = new XElement(reader.ReadString());

			int attributeCount = reader.ReadInt32();
			for (int i = 0; i < attributeCount; i++)
			{
				string name = reader.ReadString();
				element.SetAttributeValue(name, reader.ReadString());
			}

			int childCount = reader.ReadInt32();
			for (int i = 0; i < childCount; i++)
				element.Add(ReadElement(reader));

			return element;
		}

		#endregion Formats
	}
}
