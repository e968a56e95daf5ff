/*
 * Loads every drawing setting from the application's appSettings section once, at construction,
 * into plain properties that the rest of the program reads. If a key is missing from the config,
 * its indexer returns null and the ToString call throws, so construction fails; Main catches that
 * and exits with code 1.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;

namespace SimpleVisio
{
    public class AppConfigReader
    {
        public string STENCILDIR { get; set; }

        public string TEMPLATEDIR { get; set; }

        public string LOGFILE { get; set; }

        public string PROJECTDIR { get; set; }

        public string ADVANCEDDIR { get; set; }

        public string containerShape { get; set; }

        public string STARTTEMPLATE { get; set; }

        public string BASICVSS { get; set; }

        public string InputXML { get; set; }

        public bool CustomXY { get; set; }

        public AppConfigReader()
        {
            System.Collections.Specialized.NameValueCollection startUpConfigValues = ConfigurationManager.AppSettings;
            STENCILDIR = startUpConfigValues["Stencils"].ToString();
            TEMPLATEDIR = startUpConfigValues["Templates"].ToString();
            LOGFILE = startUpConfigValues["LogFile"].ToString();
            PROJECTDIR = startUpConfigValues["Project"].ToString();
            ADVANCEDDIR = startUpConfigValues["Advanced"].ToString();
            containerShape = startUpConfigValues["ContainerShape"].ToString();
            STARTTEMPLATE = startUpConfigValues["StartTemplate"].ToString();
            BASICVSS = startUpConfigValues["BasicStyleSheet"].ToString();
            InputXML = startUpConfigValues["InputXML"].ToString();
            // The value is lowercased before the comparison, so "True" or "TRUE" turn custom
            // coordinates on; any other text, such as "yes", leaves CustomXY false.
            string customCoordinates = startUpConfigValues["CustomXY"].ToString().ToLower();
            CustomXY = customCoordinates.Equals("true");
        }

    }
}
