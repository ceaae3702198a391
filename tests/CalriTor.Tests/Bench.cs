using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using ReaderStandIn;
using WindowsApplication1;

// WinForms under Mono, and ClassSerial's static receive state, take one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace CalriTor.Tests
{
    /// <summary>
    /// A ClassCommu answered in-process by the reader stand-in's frame handler, with a log box,
    /// as Form1 joins them.
    /// </summary>
    public class Bench
    {
        public readonly Reader Reader = new Reader();
        public readonly ClassCommu Commu = new ClassCommu();
        public readonly RichTextBox Log = new RichTextBox();

        public Bench()
        {
            Commu.SetRawPollingFunction(Reader.Polling);
            Commu.setTextboxLog(Log);
        }

        /// <summary>A ClassLANRELIX_* joined to this bench as Form1 joins it, with a 4-level RF power box.</summary>
        public L Join<L>() where L : new()
        {
            L lan = new L();
            MethodInfo poll = typeof(L).GetMethod("SetPollingCmdFunction");
            poll.Invoke(lan, new object[] { Delegate.CreateDelegate(poll.GetParameters()[0].ParameterType, Commu, "PollingCmd") });
            ComboBox power = new ComboBox();
            power.Items.AddRange(new object[] { "0", "1", "2", "3" });
            typeof(L).GetField("TextBoxLog", Ui.Any).SetValue(lan, Log);
            typeof(L).GetField("ComboBox_RF_Power", Ui.Any).SetValue(lan, power);
            return lan;
        }
    }

    /// <summary>A protocol tab on its own Bench, as Form1 joins it; command names take the tab's prefix.</summary>
    public class Tab<L, F> where L : new() where F : Form
    {
        public readonly Bench Bench = new Bench();
        public readonly L Lan;
        public readonly F Form;
        readonly string prefix;

        public Tab(Func<L, F> form, string prefix = "") { Lan = Bench.Join<L>(); Form = form(Lan); this.prefix = prefix; }

        public Form Cmd(string cmd) => Ui.Cmd(Form, prefix + cmd);
        public void Fill(string cmd, params string[] settings) => Ui.Set(Cmd(cmd), settings);
        public string Resp(string cmd) => Ui.Resp(Cmd(cmd));
        public void Click(string handler) => Ui.Click(Form, handler);
        public string Run(string cmd, params string[] settings) => Ui.Run(Form, prefix + cmd, settings);
        public void RunChecked(params string[] cmds) => Ui.RunChecked(Form, Array.ConvertAll(cmds, c => prefix + c));
    }

    /// <summary>The app's private fields and handlers, and the command list of a protocol tab.</summary>
    public static class Ui
    {
        internal const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object o, string field) => (T)o.GetType().GetField(field, Any).GetValue(o);

        public static void Click(object o, string handler, EventArgs e = null) => o.GetType().GetMethod(handler, Any).Invoke(o, new object[] { null, e ?? EventArgs.Empty });

        /// <summary>Sets controls: "Textbox_X=text", "ComboBox_X=index", "checkBox_X=1" (radio buttons too).</summary>
        public static void Set(object form, params string[] settings)
        {
            foreach (string s in settings)
            {
                string[] kv = s.Split('=');
                object c = Get<object>(form, kv[0]);
                if (c is ComboBox) ((ComboBox)c).SelectedIndex = int.Parse(kv[1]);
                else if (c is CheckBox) ((CheckBox)c).Checked = kv[1] == "1";
                else if (c is RadioButton) ((RadioButton)c).Checked = kv[1] == "1";
                else ((TextBox)c).Text = kv[1];
            }
        }

        /// <summary>The row of the command in the tab's list; Al_AstCmd[i] is checkedListBox_ListCmd row i.</summary>
        public static int Row(Form tab, string cmd)
        {
            ArrayList cmds = Get<ArrayList>(tab, "Al_AstCmd");
            for (int i = 0; i < cmds.Count; i++)
                if (((ClassAstCmd)cmds[i]).StringShortCmd == cmd)
                    return i;
            throw new ArgumentException(cmd);
        }

        public static Form Cmd(Form tab, string cmd) => ((ClassAstCmd)Get<ArrayList>(tab, "Al_AstCmd")[Row(tab, cmd)]).FormCmd;

        public static string Resp(Form cmd) => Get<RichTextBox>(cmd, "richTextBox_Resp").Text;

        static CheckedListBox List(Form tab) => Get<CheckedListBox>(tab, "checkedListBox_ListCmd");

        /// <summary>Highlights the command in the tab's list, fills its form and presses Send, as a user does.</summary>
        public static string Run(Form tab, string cmd, params string[] settings)
        {
            List(tab).SelectedIndex = Row(tab, cmd);
            Set(Cmd(tab, cmd), settings);
            Click(tab, "button_StartSendSingleCmd_Click");
            return Resp(Cmd(tab, cmd));
        }

        /// <summary>Checks these rows too (others keep their marks) and presses the tab's sequence button.</summary>
        public static void RunChecked(Form tab, params string[] cmds)
        {
            foreach (string c in cmds)
                List(tab).SetItemChecked(Row(tab, c), true);
            Click(tab, "button_StartSendMultiCmd_Click");
        }
    }
}
