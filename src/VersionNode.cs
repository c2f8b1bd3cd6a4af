/*
 * Pairs display text with a Version value. Both are set by the constructor, which replaces the
 * field's initial value Version.net2.
 */
using System;

namespace DaoLiteMappingTool
{
    public class VersionNode
    {
        private string display = "";
        public string Display
        {
            get { return display; }
            set { display = value; }
        }
        private Version version = Version.net2;
        internal Version Version
        {
            get { return version; }
            set { version = value; }
        }
        public VersionNode(string display, Version version)
        {
            this.display = display;
            this.version = version;
        }
    }
}
