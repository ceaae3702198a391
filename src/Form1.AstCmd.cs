/*
 * Holds one command entry: a type string, short and long command strings, and an associated Form,
 * all supplied at construction.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public class ClassAstCmd
    {

        private String saveStringType;
        private String saveStringShortCmd;
        private String saveStringLongCmd;
        private Form saveFormCmd;

        public ClassAstCmd(String StringType, String StringShortCmd, String StringLongCmd, Form FormCmd)
        {
            saveStringType = StringType;
            saveStringShortCmd = StringShortCmd;
            saveStringLongCmd = StringLongCmd;
            saveFormCmd = FormCmd;
        }
        public String StringType
        {
            get { return saveStringType; }
            // Outside code can read the strings, but only code in the same assembly can replace
            // them.
            internal set { saveStringType = value; }
        }
        public String StringShortCmd
        {
            get { return saveStringShortCmd; }
            internal set { saveStringShortCmd = value; }
        }
        public String StringLongCmd
        {
            get { return saveStringLongCmd; }
            internal set { saveStringLongCmd = value; }
        }
        /// <summary>
        /// Has no setter, so the form reference stays fixed after construction.
        /// </summary>
        public Form FormCmd
        {
            get { return saveFormCmd; }
        }
    }
}
