using System;
using System.Collections.Generic;

namespace LanraVia.Localization
{
    public static class AppResources
    {
        public static string ErrorLoadingRoutingDb => "Error loading the routing database: {0}" + Environment.NewLine + "{1}";
    }

    public static class LocalizedStrings
    {
        /// <summary>The display text of an enum value: its name with spaces for underscores.</summary>
        public static string LocalizeEnum(Enum value)
        {
            return value.ToString().Replace('_', ' ');
        }
    }
}
