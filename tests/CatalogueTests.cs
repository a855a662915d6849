/*
 * Tests the catalogue parser against small XML documents written to temporary directories, and
 * tests the main window against the catalogue shipped beside the test binaries. Parse changes the
 * process working directory around each parser run and restores it afterwards, which is why the
 * tests must not run in parallel.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// The parser reads TwinCatTerminals.xml from the working directory, which every test sets.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WindowsFormsApplication1.Tests
{
    public class CatalogueTests
    {
        /// <summary>
        /// The randomly named temp directory keeps runs from sharing a file. The finally block
        /// restores the old working directory and deletes the directory recursively, even when
        /// startParser throws.
        /// </summary>
        private static int Parse(ParserDocBeckhoff parser, string xml)
        {
            string before = Directory.GetCurrentDirectory();
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "TwinCatTerminals.xml"), xml);
            try
            {
                Directory.SetCurrentDirectory(dir);
                return parser.startParser();
            }
            finally
            {
                Directory.SetCurrentDirectory(before);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void ParserReadsTerminalsAndChannels()
        {
            ParserDocBeckhoff parser = new ParserDocBeckhoff();
            int result = Parse(parser, "<c><terminal><type>1104</type><subType>7</subType><abbreviation>KL1104</abbreviation>"
                + "<name>Input terminal</name><bitTerm>1</bitTerm><group>Digital input</group><channelCount>4</channelCount>"
                + "<fieldbus><ethernet>1</ethernet></fieldbus></terminal>"
                + "<channel><id>7</id><sizeIn>32</sizeIn><sizeOut>0</sizeOut><name>Data</name><variables>"
                + "<variable Array=\"2..3\"><name>Data%IB</name><inOut>0</inOut><offs>0</offs><size>8</size><type>USINT</type></variable>"
                + "</variables></channel></c>");

            // startParser returns 0 for a document it accepts.
            Assert.Equal(0, result);
            Assert.Equal(1, parser.getNumberTerminals());
            Terminal term = parser.getSingleTerminal(0);
            Assert.Equal("KL1104", term.getAbbreviation());
            Assert.Equal("Input terminal", term.toString());
            Assert.Equal(1, term.getFieldbus().getEtherNet());
            Channel ch = parser.getSingleChannel(0);
            // The name element reads Data%IB but the stored name is Data, and the Array attribute
            // 2..3 yields start index 2 and end index 3.
            Assert.Equal("Data", ch.getarrVar(0).getName());
            Assert.True(ch.getarrVar(0).getisArray());
            Assert.Equal(2, ch.getarrVar(0).getstartIndex());
            Assert.Equal(3, ch.getarrVar(0).getendIndex());
            // 16 of the 32 input bits are variables: one 16-bit filler right after the last one.
            Assert.Equal(1, ch.getCurrentVariables());
            // getCurrentVariables is the index of the last variable, not a count: two entries, at
            // 0 and 1, give 1, which matches Form1's loop bound k <= getCurrentVariables.
            Assert.Equal(16, ch.getarrVar(1).getSize());
            Assert.Equal(0, ch.getarrVar(1).getInOut());
        }

        [Fact]
        public void ParserRefusesTooManyTerminalsOrChannels()
        {
            // The expected results differ by kind: 1000 terminals give 1, while 300 channels give
            // 300.
            string terminals = string.Concat(Enumerable.Repeat("<terminal/>", 1000));
            Assert.Equal(1, Parse(new ParserDocBeckhoff(), "<c>" + terminals + "</c>"));
            string channels = string.Concat(Enumerable.Repeat("<channel/>", 300));
            Assert.Equal(300, Parse(new ParserDocBeckhoff(), "<c>" + channels + "</c>"));
        }

        [Fact]
        public void Form1ListsTheShippedCatalogue()
        {
            // The shipped TwinCatTerminals.xml is read from the test binaries' directory. Show
            // raises Load, which fills listBox1 with each terminal's toString text.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            using (Form1 form = new Form1())
            {
                form.Show();
                ListBox catalogue = (ListBox)form.Controls.Find("listBox1", false)[0];
                Assert.Equal(6, catalogue.Items.Count);
                Assert.Equal("4-channel digital input terminal 24 V DC", catalogue.Items[0]);
            }
        }
    }
}
