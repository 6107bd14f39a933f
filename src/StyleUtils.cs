using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Win.AppStyling.Definitions;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

namespace Infragistics.Win.SupportDialogs
{
	#region StyleUtils class

	/// <summary>
	/// Holds two flat tables. ROLES has ROLES_STEP slots per role, and the custom property table
	/// has STEP slots per property.
	/// </summary>
	internal sealed class StyleUtils
	{
		/// <summary>
		/// Slots of one custom property row: 0 name, 1 type, 2 default, 3 converter, 4 constraint,
		/// 5 component type, 6 description resource key.
		/// </summary>
		private const int STEP = 7;
		internal const int ROLES_STEP = 5;
		internal const int ROLES_ROLE_ENUM = 0;
		internal const int ROLES_ROLE_NAME = 1;
		internal const int ROLES_BASE_ROLE_NAME = 2;
		internal const int ROLES_STATES = 3;
		internal const int ROLES_SUPPORTED_PROPS = 4;

		private StyleUtils() { }

		#region CustomProperty enum

		/// <summary>
		/// Each value is a row index into the custom property table and the int id passed to the
		/// role cache. LastValue must name the last member, because it sizes the table.
		/// </summary>
		internal enum CustomProperty
		{
			ShowOkCancel = 0,
			ViewStyle,

			// Ribbon Customizer
			AddButtonImage,
			MoveUpButtonImage,
			MoveDownButtonImage,
			HeaderImage,
			NewTabButtonImage,

			// last value
			LastValue = NewTabButtonImage,
		}

		#endregion // CustomProperty enum

		#region ComponentType enum

		/// <summary>
		/// Flags. GetCustomProperties selects rows with a bitwise AND, so All (0xFFFF) matches
		/// every component.
		/// </summary>
		[Flags]
		internal enum ComponentType
		{
			UltraGridFilterUIProvider = 0x00000001,
			UltraRibbonCustomizationProvider = 0x00000002,
			LastValue = UltraRibbonCustomizationProvider,

			All = 0xFFFF,
		}

		#endregion // ComponentType enum

		#region Role enum

		/// <summary>
		/// Each value is the int passed to ComponentRole.GetRole and the slot index in
		/// GetSortedRoleNamesForCaching. Each role needs exactly one ROLES entry.
		/// </summary>
		internal enum Role
		{
			// UltraGridFilterUIProvider
			FilterProviderActionButton = 0,
			FilterProviderActionButtonArea,

			// Ribbon Customizer
			RibbonCustomizerTreeNodeButton,
			RibbonCustomizerTreeNode,
			RibbonCustomizerTreeNodeModifyButton,
			RibbonCustomizerTreeNodeShowButton,
			RibbonCustomizerTreeNodeHideButton,
			RibbonCustomizerTreeNodeRemoveButton,
			RibbonCustomizerTreeNodeNewGroupButton,
			RibbonCustomizerContextTreeNode,
			RibbonCustomizerTabTreeNode,
			RibbonCustomizerGroupTreeNode,
			RibbonCustomizerToolTreeNode,
			RibbonCustomizerNewGroupTreeNode,
			RibbonCustomizerGrabHandle,

			CustomizationControlBase
		}

		#endregion // Role enum

		private static object[] ROLES;
		private static string[] cachedCustomPropertyNames;

		static StyleUtils() {
			// Each entry is five slots in ROLES_* order: enum value, name, base role name, states,
			// supported properties. There are 16 entries, so 80 slots.
			StyleUtils.ROLES = new object[] {
				// UltraGridFilterUIProvider

				Role.FilterProviderActionButton,
					"FilterProviderActionButton",
					"Button",
					new RoleState[] { RoleState.Normal, RoleState.HotTracked, RoleState.Pressed },
					SupportedRoleProperties.Style,

				Role.FilterProviderActionButtonArea,
					"FilterProviderActionButtonArea",
					"Base",
					new RoleState[] { RoleState.Normal },
					SupportedRoleProperties.Default,

				// Ribbon Customizer

				Role.RibbonCustomizerTreeNodeButton,
					"RibbonCustomizerTreeNodeButton",
					"Button",
					new RoleState[] { RoleState.Normal, RoleState.HotTracked, RoleState.Pressed } ,
					SupportedRoleProperties.Default,

				Role.RibbonCustomizerTreeNode,
					"RibbonCustomizerTreeNode",
					"Base",
					new RoleState[] { RoleState.Normal, RoleState.HotTracked, RoleState.Selected, RoleState.SupportsImageArea },
					SupportedRoleProperties.Image,

				Role.RibbonCustomizerTreeNodeModifyButton,
					"RibbonCustomizerTreeNodeModifyButton",
					"RibbonCustomizerTreeNodeButton",
					new RoleState[] { RoleState.Normal, RoleState.HotTracked, RoleState.Pressed },
					SupportedRoleProperties.Default,

				Role.RibbonCustomizerTreeNodeShowButton,
					"RibbonCustomizerTreeNodeShowButton",
					"RibbonCustomizerTreeNodeButton",
					new RoleState[] { RoleState.Normal, RoleState.HotTracked, RoleState.Pressed },
					SupportedRoleProperties.Default,

				Role.RibbonCustomizerTreeNodeHideButton,
					"RibbonCustomizerTreeNodeHideButton",
					"RibbonCustomizerTreeNodeButton",
					new RoleState[] { RoleState.Normal, RoleState.HotTracked, RoleState.Pressed },
					SupportedRoleProperties.Default,

				Role.RibbonCustomizerTreeNodeRemoveButton,
					"RibbonCustomizerTreeNodeRemoveButton",
					"RibbonCustomizerTreeNodeButton",
					new RoleState[] { RoleState.Normal, RoleState.HotTracked, RoleState.Pressed },
					SupportedRoleProperties.Default,

				Role.RibbonCustomizerTreeNodeNewGroupButton,
					"RibbonCustomizerTreeNodeNewGroupButton",
					"Button",
					new RoleState[] { RoleState.Normal, RoleState.HotTracked, RoleState.Pressed },
					SupportedRoleProperties.Default,

				Role.RibbonCustomizerContextTreeNode,
					"RibbonCustomizerContextTreeNode",
					"RibbonCustomizerTreeNode",
					new RoleState[] { RoleState.Normal },
					SupportedRoleProperties.Image,

				Role.RibbonCustomizerTabTreeNode,
					"RibbonCustomizerTabTreeNode",
					"RibbonCustomizerTreeNode",
					new RoleState[] { RoleState.Normal, RoleState.HotTracked, RoleState.Selected, RoleState.SupportsImageArea },
					SupportedRoleProperties.Image,

				Role.RibbonCustomizerGroupTreeNode,
					"RibbonCustomizerGroupTreeNode",
					"RibbonCustomizerTreeNode",
					new RoleState[] { RoleState.Normal, RoleState.HotTracked, RoleState.Selected, RoleState.SupportsImageArea },
					SupportedRoleProperties.Image,

				Role.RibbonCustomizerToolTreeNode,
					"RibbonCustomizerToolTreeNode",
					"RibbonCustomizerTreeNode",
					new RoleState[] { RoleState.Normal, RoleState.HotTracked, RoleState.Selected, RoleState.SupportsImageArea },
					SupportedRoleProperties.Image,

				Role.RibbonCustomizerNewGroupTreeNode,
					"RibbonCustomizerNewGroupTreeNode",
					"RibbonCustomizerTreeNode",
					new RoleState[] { RoleState.Normal },
					SupportedRoleProperties.Default,

				Role.RibbonCustomizerGrabHandle,
					"RibbonCustomizerGrabHandle",
					"Base",
					new RoleState[] { RoleState.Normal },
					SupportedRoleProperties.Default,

				Role.CustomizationControlBase,
					"CustomizationControlBase",
					"Base",
					new RoleState[] { RoleState.Normal },
					SupportedRoleProperties.Default,
			};
		}

		#region CachePropertyValue

		/// <summary>
		/// Unlike the UltraStylableComponent overload, the style value here is supplied by the
		/// caller.
		/// </summary>
		internal static object CachePropertyValue(UltraControlBase ultraCtrl, StyleUtils.CustomProperty prop, object styleValue,
			object controlVal, object defVal, object resolveVal)
		{
			ComponentRole role = GetComponentRole(ultraCtrl);
			if (role != null)
				return role.CachePropertyValue(styleValue, controlVal, defVal, resolveVal, (int)prop);
			else
				return ResolveValueHelper(controlVal, defVal, resolveVal);
		}

		private static object ResolveValueHelper(object val, object defVal, object resolveVal)
		{
			// Returns resolveVal only when val equals defVal. With val = defVal = Default and
			// resolveVal = X, the result is X. defVal and resolveVal are compared by reference.
			if (defVal != resolveVal && Object.Equals(val, defVal))
				return resolveVal;
			else
				return val;
		}

		internal static object CachePropertyValue(UltraStylableComponent ultraCmpt, StyleUtils.CustomProperty prop,
			object controlVal, object defVal, object resolveVal)
		{
			ComponentRole role = ultraCmpt.ComponentRole;
			if (role != null)
			{
				// Stays null when the role's style does not set the property.
				object styleValue = null;
				string propName = StyleUtils.GetCustomPropertyName(prop);
				if (role.HasProperty(propName))
					styleValue = role.GetProperty(propName);
				return role.CachePropertyValue(styleValue, controlVal, defVal, resolveVal, (int)prop);
			}
			else
				return ResolveValueHelper(controlVal, defVal, resolveVal);
		}

		internal static object CachePropertyValue(ComponentRole role, StyleUtils.CustomProperty prop, object styleValue,
			object controlVal, object defVal, object resolveVal)
		{
			if (role != null)
				return role.CachePropertyValue(styleValue, controlVal, defVal, resolveVal, (int)prop);
			else
				return ResolveValueHelper(controlVal, defVal, resolveVal);
		}

		internal static void DirtyCachedPropertyVals(UltraControlBase ultraCtrl)
		{
			ComponentRole role = ultraCtrl.ComponentRole;
			if (role != null)
				role.ClearCachedPropertyValues();
		}

		internal static void DirtyCachedPropertyVals(UltraStylableComponent ultraCmpt)
		{
			ComponentRole role = ultraCmpt.ComponentRole;
			if (role != null)
				role.ClearCachedPropertyValues();
		}

		#endregion // CachePropertyValue

		#region GetCachedPropertyVal

		internal static bool GetCachedPropertyVal(UltraStylableComponent ultraCmpt, StyleUtils.CustomProperty prop, out object val)
		{
			ComponentRole role = ultraCmpt.ComponentRole;
			if (role != null)
				return role.GetCachedProperty((int)prop, out val);
			else
			{
				// With no component role, nothing is cached: val is null and the result is false.
				val = null;
				return false;
			}
		}

		internal static bool GetCachedPropertyVal(UltraControlBase ultraControl, StyleUtils.CustomProperty prop, out object val)
		{
			ComponentRole role = ultraControl.ComponentRole;
			if (role != null)
				return role.GetCachedProperty((int)prop, out val);
			else
			{
				val = null;
				return false;
			}
		}

		internal static bool GetCachedPropertyVal(ComponentRole role, StyleUtils.CustomProperty prop, out object val)
		{
			if (role != null)
				return role.GetCachedProperty((int)prop, out val);
			else
			{
				val = null;
				return false;
			}
		}

		#endregion // GetCachedPropertyVal

        #region Resolution order retrieval methods

        internal static Infragistics.Win.AppStyling.ResolutionOrderInfo GetResolutionOrder(UltraControlBase ultraCtrl)
		{
			ComponentRole role = StyleUtils.GetComponentRole(ultraCtrl);
			return ComponentRole.GetResolutionOrderInfo(role);
		}

		internal static Infragistics.Win.AppStyling.ResolutionOrderInfo GetResolutionOrder(UltraStylableComponent ultraCmpt)
		{
			ComponentRole role = StyleUtils.GetComponentRole(ultraCmpt);
			return ComponentRole.GetResolutionOrderInfo(role);
		}

        #endregion // Resolution order retrieval methods

        #region Component role retrieval methods

        internal static ComponentRole GetComponentRole(UltraControlBase ultraCtrl)
		{
			return ultraCtrl.ComponentRole;
		}

		internal static ComponentRole GetComponentRole(UltraStylableComponent ultraCmpt)
		{
			return ultraCmpt.ComponentRole;
		}

        #endregion // Component role retrieval methods

        #region Appearance role retrieval methods

        internal static UIRole GetRole(UltraControlBase ultraCtrl, StyleUtils.Role role)
		{
			Infragistics.Win.AppStyling.ResolutionOrderInfo resOrder;
			return StyleUtils.GetRole(ultraCtrl, role, out resOrder);
		}

		internal static UIRole GetRole(ComponentRole componentRole, StyleUtils.Role role)
		{
			if (componentRole == null)
				return null;
			return componentRole.GetRole((int)role);
		}

		internal static UIRole GetRole(UltraControlBase ultraCtrl, StyleUtils.Role role, out Infragistics.Win.AppStyling.ResolutionOrderInfo resOrder)
		{
			return StyleUtils.GetRole(StyleUtils.GetComponentRole(ultraCtrl), role, out resOrder);
		}

		internal static UIRole GetRole(ComponentRole componentRole, StyleUtils.Role role, out ResolutionOrderInfo resOrder)
		{
			// Assigned before the null check so the out value is always set, even without a role.
			resOrder = ComponentRole.GetResolutionOrderInfo(componentRole);

			if (componentRole == null)
				return null;

			return componentRole.GetRole((int)role);
		}

		internal static UIRole GetRole(UltraStylableComponent ultraCmpt, StyleUtils.Role role)
		{
			return StyleUtils.GetRole(ultraCmpt.ComponentRole, role);
		}

		#endregion // Appearance role retrieval methods

		#region GetCustomProperties

		internal static Infragistics.Win.AppStyling.Definitions.AppStyleProperty[] GetCustomProperties(StyleUtils.ComponentType component)
		{
			// GetCustomPropertiesInfo builds a new array on every call.
			object[] data = StyleUtils.GetCustomPropertiesInfo();
            List<AppStyleProperty> propArray = new List<AppStyleProperty>();

			int step = STEP;
			for (int i = 0; i < data.Length; i += step)
			{
				StyleUtils.ComponentType compType = (StyleUtils.ComponentType)data[i + 5];
				if (0 != (component & compType))
				{
					// get args
					string propName = (string)data[i + 0];
					Type propType = (Type)data[i + 1];
					object defVal = data[i + 2];
					// No row fills slots 3 and 4, so converter and constraint are null here. Image
					// rows also leave the default in slot 2 null.
					AppStylePropertyConverter converter = (AppStylePropertyConverter)data[i + 3];
					ValueConstraint constraint = (ValueConstraint)data[i + 4];

					Infragistics.Win.AppStyling.Definitions.AppStyleProperty propInfo = new AppStyleProperty(
						propName, propType, converter);
					propInfo.DefaultValue = defVal;
					propInfo.Constraint = constraint;
					string descriptionResource = (string)data[i + 6];
					// A null or empty resource key leaves the description unset.
					if (null != descriptionResource && descriptionResource.Length > 0)
						propInfo.Description = SR.GetString(descriptionResource);
					propArray.Add(propInfo);
				}
			}

            return propArray.ToArray();
		}

		private static object[] GetCustomPropertiesInfo()
		{
			// Seven rows (0 to LastValue = 6) of STEP = 7 give 49 slots. For example, HeaderImage
			// (5) starts at 35.
			object[] data = new object[STEP * ((int)StyleUtils.CustomProperty.LastValue + 1)];

			data[(STEP * (int)StyleUtils.CustomProperty.ShowOkCancel) + 0] = "ShowOkCancel";
			data[(STEP * (int)StyleUtils.CustomProperty.ShowOkCancel) + 1] = typeof(bool);
			data[(STEP * (int)StyleUtils.CustomProperty.ShowOkCancel) + 2] = true;
			data[(STEP * (int)StyleUtils.CustomProperty.ShowOkCancel) + 5] = StyleUtils.ComponentType.UltraGridFilterUIProvider;
			data[(STEP * (int)StyleUtils.CustomProperty.ShowOkCancel) + 6] = "FilterUIProviderButtonSettings_P_ShowOkCancel";

			data[(STEP * (int)StyleUtils.CustomProperty.ViewStyle) + 0] = "ViewStyle";
			data[(STEP * (int)StyleUtils.CustomProperty.ViewStyle) + 1] = typeof(Win.SupportDialogs.FilterUIProvider.FilterUIProviderViewStyle);
			data[(STEP * (int)StyleUtils.CustomProperty.ViewStyle) + 2] = FilterUIProvider.FilterUIProviderViewStyle.Default;
			data[(STEP * (int)StyleUtils.CustomProperty.ViewStyle) + 5] = StyleUtils.ComponentType.UltraGridFilterUIProvider;
			data[(STEP * (int)StyleUtils.CustomProperty.ViewStyle) + 6] = "FilterUIProvider_P_ViewStyle";

			data[(STEP * (int)StyleUtils.CustomProperty.AddButtonImage) + 0] = "AddButtonImage";
			data[(STEP * (int)StyleUtils.CustomProperty.AddButtonImage) + 1] = typeof(Image);
			data[(STEP * (int)StyleUtils.CustomProperty.AddButtonImage) + 5] = StyleUtils.ComponentType.UltraRibbonCustomizationProvider;
			data[(STEP * (int)StyleUtils.CustomProperty.AddButtonImage) + 6] = "CustomizationControlBase_P_AddButtonImage";

			data[(STEP * (int)StyleUtils.CustomProperty.MoveUpButtonImage) + 0] = "MoveUpButtonImage";
			data[(STEP * (int)StyleUtils.CustomProperty.MoveUpButtonImage) + 1] = typeof(Image);
			data[(STEP * (int)StyleUtils.CustomProperty.MoveUpButtonImage) + 5] = StyleUtils.ComponentType.UltraRibbonCustomizationProvider;
			data[(STEP * (int)StyleUtils.CustomProperty.MoveUpButtonImage) + 6] = "CustomizationControlBase_P_MoveUpButtonImage";

			data[(STEP * (int)StyleUtils.CustomProperty.MoveDownButtonImage) + 0] = "MoveDownButtonImage";
			data[(STEP * (int)StyleUtils.CustomProperty.MoveDownButtonImage) + 1] = typeof(Image);
			data[(STEP * (int)StyleUtils.CustomProperty.MoveDownButtonImage) + 5] = StyleUtils.ComponentType.UltraRibbonCustomizationProvider;
			data[(STEP * (int)StyleUtils.CustomProperty.MoveDownButtonImage) + 6] = "CustomizationControlBase_P_MoveDownButtonImage";

			data[(STEP * (int)StyleUtils.CustomProperty.HeaderImage) + 0] = "HeaderImage";
			data[(STEP * (int)StyleUtils.CustomProperty.HeaderImage) + 1] = typeof(Image);
			data[(STEP * (int)StyleUtils.CustomProperty.HeaderImage) + 5] = StyleUtils.ComponentType.UltraRibbonCustomizationProvider;
			data[(STEP * (int)StyleUtils.CustomProperty.HeaderImage) + 6] = "CustomizationControlBase_P_HeaderImage";

			data[(STEP * (int)StyleUtils.CustomProperty.NewTabButtonImage) + 0] = "NewTabButtonImage";
			data[(STEP * (int)StyleUtils.CustomProperty.NewTabButtonImage) + 1] = typeof(Image);
			data[(STEP * (int)StyleUtils.CustomProperty.NewTabButtonImage) + 5] = StyleUtils.ComponentType.UltraRibbonCustomizationProvider;
			data[(STEP * (int)StyleUtils.CustomProperty.NewTabButtonImage) + 6] = "CustomizationControlBase_P_NewTabButtonImage";

			return data;
		}

		internal static string GetCustomPropertyName(StyleUtils.CustomProperty prop)
		{
			// A value outside 0..LastValue throws IndexOutOfRangeException.
			return StyleUtils.GetCustomPropertyNames()[(int)prop];
		}

		private static string[] GetCustomPropertyNames()
		{
			// Built on first use without a lock. Concurrent first calls each build an equal array,
			// and the last write wins.
			if (StyleUtils.cachedCustomPropertyNames != null)
				return StyleUtils.cachedCustomPropertyNames;
			object[] data = StyleUtils.GetCustomPropertiesInfo();
			int step = STEP;

			// 49 / 7 = 7 names, one per CustomProperty value.
			string[] names = new string[data.Length / step];
			for (int i = 0; i < data.Length; i += step)
				names[i / step] = (string)data[i + 0];

			return StyleUtils.cachedCustomPropertyNames = names;
		}
		#endregion // GetCustomProperties

		#region GetRoleDefinitions

		internal static Infragistics.Win.AppStyling.Definitions.UIRoleDefinition[] GetRoleDefinitions()
		{
			UIRoleDefinition[] defs;
			string[] names;
			StyleUtils.GetRolesHelper(out names, out defs, false, true);
			return defs;
		}

		internal static string[] GetRoleNames()
		{
			UIRoleDefinition[] defs;
			string[] names;
			StyleUtils.GetRolesHelper(out names, out defs, true, false);
			return names;
		}

		/// <summary>
		/// Each output is null when its get flag is false.
		/// </summary>
		internal static void GetRolesHelper(out string[] roleNames, out UIRoleDefinition[] roleDefs, bool getRoleNames, bool getRoleDefs)
		{
			int step = ROLES_STEP;
			List<UIRoleDefinition> roleDefList = (getRoleDefs ? new List<UIRoleDefinition>() : null);
			List<string> roleNameList = (getRoleNames ? new List<string>() : null);

			for (int i = 0; i < StyleUtils.ROLES.Length; i += step)
			{
				string name = (string)StyleUtils.ROLES[i + ROLES_ROLE_NAME];
				string derivedRole = (string)StyleUtils.ROLES[i + ROLES_BASE_ROLE_NAME];
				RoleState[] states = (RoleState[])StyleUtils.ROLES[i + ROLES_STATES];
				SupportedRoleProperties supportedProps = (SupportedRoleProperties)StyleUtils.ROLES[i + ROLES_SUPPORTED_PROPS];

				// The state list is ORed into one flags value. For example, Normal, HotTracked and
				// Pressed become Normal | HotTracked | Pressed.
				RoleState unionedStates = 0;
				for (int j = 0; j < states.Length; j++)
					unionedStates |= states[j];

				if (null != roleDefList)
					roleDefList.Add(new UIRoleDefinition(name, derivedRole, unionedStates, supportedProps));
				if (null != roleNameList)
					roleNameList.Add(name);
			}

			roleDefs = (null != roleDefList ? roleDefList.ToArray() : null);
			roleNames = (null != roleNameList ? roleNameList.ToArray() : null);
		}

        internal static string[] GetSortedRoleNamesForCaching()
        {
            int step = ROLES_STEP;
            // 80 / 5 = 16 slots, one per Role value.
            string[] names = new string[StyleUtils.ROLES.Length / step];

            for (int i = 0; i < StyleUtils.ROLES.Length; i += step)
            {
                int role = (int)(StyleUtils.Role)StyleUtils.ROLES[i + ROLES_ROLE_ENUM];
                string name = (string)StyleUtils.ROLES[i + ROLES_ROLE_NAME];

                // Enum values out of range are skipped, and for a duplicate the first entry wins.
                // A role with no entry leaves its slot null.
                if (role >= 0 && role < names.Length && null == names[role])
                    names[role] = name;
            }

            return names;
        }
		#endregion // GetRoleDefinitions
	}

	#endregion // StyleUtils class
}
