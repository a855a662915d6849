using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// The main window: the terminal catalogue on the left, the terminals on the coupler in the
    /// middle, and the process image report of that list on the right.
    /// </summary>
    public partial class Form1 : Form
    {
        private ParserDocBeckhoff parser = new ParserDocBeckhoff();
        private Report report = new Report();
        /// <summary>
        /// The catalogue terminals on the coupler, in the order of listBox2; Report has 120 slots.
        /// </summary>
        private List<Terminal> listTerminals = new List<Terminal>();

        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            if (parser.startParser() == 0)
            {
                for (int i = 0; i < parser.getNumberTerminals(); i++)
                {
                    listBox1.Items.Add(parser.getTerminals()[i].toString());
                }
            }
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedIndex < 0 || listTerminals.Count >= DIMARRAYTERMINAL.NUMBER_MAX_TERMINALS_IL)
                return;
            Terminal term = parser.getSingleTerminal(listBox1.SelectedIndex);
            listTerminals.Add(term);
            listBox2.Items.Add(term.toString());
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            listTerminals.Clear();
            listBox2.Items.Clear();
        }

        private void buttonReport_Click(object sender, EventArgs e)
        {
            report.ResetModules();
            for (int i = 0; i < listTerminals.Count; i++)
            {
                Terminal term = listTerminals[i];
                Channel ch = getChannel(term.getSubType());
                report.setBK9105Terminals(term.getLcIdEnglish(), term.getAbbreviation(), i, term.getBitTerm(), term.getChannelCount(),
                    term.getFieldbus().getEtherNet(), ch.getSizeIn(), ch.getSizeOut(), ch.getCurrentVariables(), ch.getVariablesList(), term.getKbusConsuption());
                for (int k = 0; k <= ch.getCurrentVariables(); k++)
                {
                    VariableType var = ch.getarrVar(k);
                    report.setBK9105TerminalsVariables(i, k, var.getName(), var.getInOut(), var.getSize(), var.getOffset(),
                        var.getisArray(), var.getstartIndex(), var.getendIndex());
                }
            }
            report.ProcessImageIO();
            textBox1.Text = report.PrintTerminalReport();
        }

        /// <summary>
        /// A terminal's channel is the catalogue channel whose id equals the terminal's subType.
        /// </summary>
        private Channel getChannel(int subType)
        {
            for (int i = 0; i < parser.getNumberChannels(); i++)
            {
                if (parser.getSingleChannel(i).getId() == subType)
                    return parser.getSingleChannel(i);
            }
            return null;
        }
    }
}
