/*
 * Checks Report's process image layout both through Form1's buttons and by calling Report
 * directly. Both tests show complex terminals taking whole words from word 2, with digital
 * terminals packed bitwise into the words after them.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    public class ReportTests
    {
        [Fact]
        public void Form1ReportsTheTerminalsOnTheCoupler()
        {
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            using (Form1 form = new Form1())
            {
                form.Show();
                ListBox catalogue = (ListBox)form.Controls.Find("listBox1", false)[0];
                ListBox coupler = (ListBox)form.Controls.Find("listBox2", false)[0];
                Button add = (Button)form.Controls.Find("buttonAdd", false)[0];
                Button report = (Button)form.Controls.Find("buttonReport", false)[0];
                TextBox text = (TextBox)form.Controls.Find("textBox1", false)[0];

                // In the shipped file, catalogue index 3 is KL3064 and index 0 is KL1104. The
                // third click, with no selection, is ignored by buttonAdd_Click, which leaves two
                // coupler entries.
                catalogue.SelectedIndex = 3;
                add.PerformClick();
                catalogue.SelectedIndex = 0;
                add.PerformClick();
                catalogue.SelectedIndex = -1;
                add.PerformClick();
                Assert.Equal(2, coupler.Items.Count);

                report.PerformClick();
                // Entries are numbered from 1 in list order. The four analog channels fill words 2
                // to 9 and the four digital bits sit in word 10, so the input image is 11 words;
                // the output image, with no outputs, stays at 2.
                Assert.Equal("1 KL3064 4-channel analog input terminal 0..10 V\n  Input: word 2 - word 9\n    Status in 8 bit\n    Value in 16 bit\n"
                    + "2 KL1104 4-channel digital input terminal 24 V DC\n  Input: word 10 bit 0 - word 10 bit 3\n    Input in 1 bit\n"
                    + "Process image: input 11 words, output 2 words\n", text.Text.Replace("\r\n", "\n"));

                ((Button)form.Controls.Find("buttonClear", false)[0]).PerformClick();
                report.PerformClick();
                // With no terminals, both sides still count the 2 words that precede the first
                // terminal position.
                Assert.Equal("Process image: input 2 words, output 2 words\n", text.Text.Replace("\r\n", "\n"));
            }
        }

        [Fact]
        public void ComplexWordsComeFirstThenDigitalBitsArePacked()
        {
            Report report = new Report();
            // ResetModules clears the slots before the four terminals are set at indices 0 to 3.
            // Placement follows kind, not index, so Complex at index 1 lands before Digital A.
            report.ResetModules();
            report.setBK9105Terminals("Digital A", "A", 0, 1, 4, 1, 1, 0, 0, 1, 0);
            report.setBK9105Terminals("Complex", "C", 1, 0, 2, 1, 24, 24, 0, 1, 0);
            report.setBK9105Terminals("Digital B", "B", 2, 1, 12, 1, 1, 1, 0, 1, 0);
            report.setBK9105Terminals("Digital D", "D", 3, 1, 2, 1, 1, 1, 0, 1, 0);
            report.ProcessImageIO();
            TerminalReport[] t = report.getTerminals();

            // From word 2, 24 bits a channel take whole words: 2 channels in 4 words on each side.
            Assert.Equal(new[] { 2, 5, 2, 5 }, new[] { t[1].getpStartMemoryInput(), t[1].getpEndMemoryInput(),
                t[1].getpStartMemoryOutput(), t[1].getpEndMemoryOutput() });
            // Digital inputs after them: A at bits 0..3, B ends exactly on bit 15, D starts the next word.
            Assert.Equal(new[] { 6, 0, 6, 3 }, new[] { t[0].getpStartMemoryInput(), t[0].getpStartMemoryInputBit(),
                t[0].getpEndMemoryInput(), t[0].getpEndMemoryInputBit() });
            Assert.Equal(new[] { 6, 4, 6, 15 }, new[] { t[2].getpStartMemoryInput(), t[2].getpStartMemoryInputBit(),
                t[2].getpEndMemoryInput(), t[2].getpEndMemoryInputBit() });
            // D's 2 bits cannot continue past bit 15, so D opens word 7 at bit 0; 4 + 12 + 2 = 18
            // input bits need 2 words.
            Assert.Equal(new[] { 7, 0, 7, 1 }, new[] { t[3].getpStartMemoryInput(), t[3].getpStartMemoryInputBit(),
                t[3].getpEndMemoryInput(), t[3].getpEndMemoryInputBit() });
            // Digital outputs: B at word 6 bits 0..11, D at bits 12..13.
            Assert.Equal(new[] { 6, 12, 6, 13 }, new[] { t[3].getpStartMemoryOutput(), t[3].getpStartMemoryOutputBit(),
                t[3].getpEndMemoryOutput(), t[3].getpEndMemoryOutputBit() });
            // Totals: 2 + 4 words + 18 bits in 2 words; 2 + 4 words + 14 bits in 1 word.
            Assert.Equal(8, report.getProcessImageInput());
            // A has sizeOut 0 and takes no output bits, so B's 12 and D's 2 make 14 bits, which
            // fit in word 6 alone.
            Assert.Equal(7, report.getProcessImageOutput());
        }
    }
}
