/*
 * Gives a default value for a type named only by a string. ConverterFromEnumName matches the short
 * name and, for most types, the namespace-qualified name too. For some types it returns one fixed
 * member of that enum. For the others it returns a new object of the matching Details class. A
 * name the switch does not list gives null.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using ObvaZo.Migration;
using SolteLin;

namespace ObjectStore.entities
{
    public class Helper
    {
        /// <summary>
        /// Matching is exact and case-sensitive, so "etypedata" or a name with extra spaces falls
        /// through to the final null. A null name does not throw; it also ends there, so callers
        /// must test the result for null.
        /// </summary>
        public static object ConverterFromEnumName(string enumName)
        {
            switch (enumName)
            {
                // Paired case labels share one result, so "SolteLin.ModuleImportedMode" and
                // "ModuleImportedMode" both give ModuleImportedMode.Linked.
                case "SolteLin.ModuleImportedMode":
                case "ModuleImportedMode": return SolteLin.ModuleImportedMode.Linked;
                // ETypeLon, ETypeUnitMeasureLon and ETypeConnectRestr are matched only by their
                // short names. Their qualified names return null.
                case "ETypeLon":
                    return new ETypeLonDetails();
                case "ETypeUnitMeasureLon": return ETypeUnitMeasureLon.None;
                case "ETypeConnectRestr": return ETypeConnectRestr.None;
                // Each Details case builds a new object on every call, so two calls for the same
                // name never return the same instance.
                case "ObjectStore.entities.ETypeItemValue":
                case "ETypeItemValue":
                    return new ETypeItemValueDetails();
                case "ObjectStore.entities.ETypeData":
                case "ETypeData":
                    return new ETypeDataDetails();
                case "ObjectStore.entities.ETypeStatus":
                case "ETypeStatus":
                    return new ETypeStatusDetails();
                case "ObjectStore.entities.ETypeOfEntity":
                case "ETypeOfEntity":
                    return new ETypeOfEntityDetails();
                case "ObjectStore.entities.TypeObjectMask":
                case "TypeObjectMask":
                    return new TypeObjectMaskDetails();
                case "ObjectStore.entities.ETypeOrientation":
                case "ETypeOrientation":
                    return new ETypeOrientationDetails();
                case "ObjectStore.entities.ETypeDomain":
                case "ETypeDomain":
                    return new ETypeDomainDetails();
                case "ObjectStore.entities.ETypeBMSDirection":
                case "ETypeBMSDirection":
                    return new ETypeBMSDirectionDetails();
                case "ObjectStore.entities.ETypeDirection":
                case "ETypeDirection":
                    return new ETypeDirectionDetails();
                case "ObjectStore.entities.ETypeDisplayDirection":
                case "ETypeDisplayDirection":
                    return new ETypeDisplayDirectionDetails();
                case "ObjectStore.entities.ETypeProtocolDirection":
                case "ETypeProtocolDirection":
                    return new ETypeProtocolDirectionDetails();
                case "ObjectStore.entities.ETypeMemory":
                case "ETypeMemory":
                    return new ETypeMemoryDetails();
                case "ObjectStore.entities.ETypeViewFormat":
                case "ETypeViewFormat":
                    return new ETypeViewFormatDetails();
                case "ObjectStore.entities.ETypeMeasureUnit":
                case "ETypeMeasureUnit":
                    return new ETypeMeasureUnitDetails();
                case "ObjectStore.entities.ETypeCategory":
                case "ETypeCategory":
                    return new ETypeCategoryDetails();
                case "ObjectStore.entities.ETypeSubCategory":
                case "ETypeSubCategory":
                    return new ETypeSubCategoryDetails();
                case "ObjectStore.entities.ETypeScope":
                case "ETypeScope":
                    return new ETypeScopeDetails();
                case "ObjectStore.entities.ETypeOfBACNetUnits":
                case "ETypeOfBACNetUnits":
                    return new ETypeOfBACNetUnitsDetails();
                case "ObjectStore.entities.ETypeOutLimit":
                case "ETypeOutLimit":
                    return new ETypeOutLimitDetails();
                case "ObjectStore.entities.ETypeProtocol":
                case "ETypeProtocol":
                    return new ETypeProtocolDetails();
                // Library types take the same two spellings: "System.Drawing.Drawing2D.DashStyle"
                // and "DashStyle" both give DashStyle.Solid.
                case "System.Drawing.Drawing2D.DashStyle":
                case "DashStyle":
                    return DashStyle.Solid;
                case "ObjectStore.entities.CadLineStyle":
                case "CadLineStyle":
                    return CadLineStyle.Line;
                case "System.Drawing.StringAlignment":
                case "StringAlignment":
                    return StringAlignment.Near;
                case "System.Drawing.FontStyle":
                case "FontStyle":
                    return FontStyle.Regular;
                // The two spellings of ETypeAutoconnection give different kinds of result. The
                // qualified name yields the enum member Allarmi_Temperatura, while the short name
                // yields a new ETypeAutoconnectionDetails object.
                case "ObjectStore.entities.ETypeAutoconnection":
                    return ETypeAutoconnection.Allarmi_Temperatura;
                case "ETypeAutoconnection":
                    return new ETypeAutoconnectionDetails();
                case "ObvaZo.Migration.ControllerType":
                case "ControllerType":
                    return ControllerType.PCO_OEM;
                case "SolteLin.EFormatOfPage":
                case "EFormatOfPage":
                    return EFormatOfPage.Normal;
                // ETypeLanguage and ProjectType are matched only by their qualified names, so
                // "ETypeLanguage" or "ProjectType" alone returns null.
                case "ObjectStore.entities.ETypeLanguage":
                    return ETypeLanguage.FBD;
                case "ObvaZo.Migration.ProjectType":
                    return ProjectType.Atom;
            }
            // Any name not listed above, from any namespace, ends here.
            return null;
        }
    }
}
