/*
 * Holds plain data holders for a configuration program and the Windows Forms entry point.
 * FieldbusTag keeps nine integer values, Terminal describes one terminal and owns one FieldbusTag,
 * and Channel keeps a fixed array of VariableType slots sized by
 * DIMARRAYTERMINAL.NUMBER_VARIABLES. Channel.calculateSize adds up the sizes of its input and
 * output variables, then appends 16-sized variables until each total is within 16 of sizeIn or
 * sizeOut. Terminal.ReInitializeTerminal also resets the owned FieldbusTag, but copyTerminal does
 * not pass that object on.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Holds nine independent integer values, one per bus name; all start at 0 and nothing here
    /// checks their range.
    /// </summary>
    class FieldbusTag
    {
        public FieldbusTag() {}
        int lightbus, profibus, serial, interbus, canopen, devicenet, sercos, ethernet, usb;
        public void setLightBus(int lightbus)
        {
            this.lightbus = lightbus;
        }
        public void setProfiBus(int profibus)
        {
            this.profibus = profibus;
        }
        public void setSerial(int serial)
        {
            this.serial = serial;
        }
        public void setCanOpen(int canopen)
        {
            this.canopen = canopen;
        }
        public void setDeviceNet(int devicenet)
        {
            this.devicenet = devicenet;
        }
        public void setEtherNet(int ethernet)
        {
            this.ethernet = ethernet;
        }
        public void setUsb(int usb)
        {
            this.usb = usb;
        }
        public void setInterBus(int interbus)
        {
            this.interbus = interbus;
        }
        public void setSercos(int sercos)
        {
            this.sercos = sercos;
        }
        public int getLightBus()
        {
            return lightbus;
        }
        public int getProfiBus()
        {
            return profibus;
        }
        public int getSerial()
        {
            return serial;
        }
        public int getCanOpen()
        {
            return canopen;
        }
        public int getDeviceNet()
        {
            return devicenet;
        }
        public int getEtherNet()
        {
            return ethernet;
        }
        public int getUsb()
        {
            return usb;
        }
        public int getInterBus()
        {
            return interbus;
        }
        public int getSercos()
        {
            return sercos;
        }
        /// <summary>
        /// Sets all nine values back to 0, which is the state of a newly constructed instance.
        /// </summary>
        public void ReInitializeFieldbus()
        {
            this.setLightBus(0);
            this.setProfiBus(0);
            this.setSerial(0);
            this.setCanOpen(0);
            this.setDeviceNet(0);
            this.setEtherNet(0);
            this.setUsb(0);
            this.setInterBus(0);
            this.setSercos(0);
        }
    }
    static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread for clipboard,
        /// drag-and-drop and common dialogs.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both settings must be applied before any window is created, so they come before
            // Application.Run; false selects GDI-based TextRenderer drawing for controls that
            // support both.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Blocks on the message loop until the Form1 instance closes, then Main returns and
            // the process ends.
            Application.Run(new Form1());
        }
    }
    class Channel
    {
        /// <summary>
        /// sizeIn and sizeOut are the targets that calculateSize pads the variable totals toward.
        /// </summary>
        int id, sizeIn, sizeOut;
        VariableType[] arrVar;
        /// <summary>
        /// nCurrentVariables is used as the index of the last used slot, not as a count:
        /// calculateSize reads slots 0 through it inclusive. nVariablesList is only stored and
        /// returned here.
        /// </summary>
        int nCurrentVariables, nVariablesList;
        /// <summary>
        /// Both text fields start as a single space, not empty.
        /// </summary>
        string LcIdEnglish = " ", LcIdDeutch = " ";
        bool language, isVariable;
        public Channel()
        {
            // Every slot is filled up front so getarrVar never returns null for indexes 0..299.
            arrVar = new VariableType[DIMARRAYTERMINAL.NUMBER_VARIABLES];
            for (int k = 0; k < DIMARRAYTERMINAL.NUMBER_VARIABLES; k++)
            {
                arrVar[k] = new VariableType();
            }
        }
        /// <summary>
        /// Any index outside 0 to NUMBER_VARIABLES minus 1 throws IndexOutOfRangeException.
        /// </summary>
        public VariableType getarrVar(int index)
        {
            return arrVar[index];
        }
        public string getLcIdEnglish()
        {
            return LcIdEnglish;
        }
        public void setLcIdEnglish(string LcIdEnglish)
        {
            this.LcIdEnglish = LcIdEnglish;
        }
        public string getLcIdDeutch()
        {
            return LcIdDeutch;
        }
        public void setLcIdDeutch(string LcIdDeutch)
        {
            this.LcIdDeutch = LcIdDeutch;
        }
        public int getId()
        {
            return id;
        }
        public void setId(int id)
        {
            this.id = id;
        }
        public int getSizeIn()
        {
            return sizeIn;
        }
        public void setSizeIn(int sizeIn)
        {
            this.sizeIn = sizeIn;
        }
        public int getSizeOut()
        {
            return sizeOut;
        }
        public void setSizeOut(int sizeOut)
        {
            this.sizeOut = sizeOut;
        }
        public int getCurrentVariables()
        {
            return nCurrentVariables;
        }
        public int getVariablesList()
        {
            return nVariablesList;
        }
        public void setCurrentVariables(int nCurrentVariables1)
        {
            nCurrentVariables = nCurrentVariables1;
        }
        public void setVariablesList(int nVariablesList1)
        {
            nVariablesList = nVariablesList1;
        }
        public bool getIsVariable()
        {
            return isVariable;
        }
        public void setIsVariable(bool isVariable)
        {
            this.isVariable = isVariable;
        }
        public bool getLanguage()
        {
            return language;
        }
        public void setLanguage(bool language)
        {
            this.language = language;
        }
        /// <summary>
        /// Always returns a single space, whatever the channel holds.
        /// </summary>
        public string toFullString()
        {
            return " ";
        }
        /// <summary>
        /// Must run after nCurrentVariables, sizeIn and sizeOut are set, because it reads all three
        /// and moves nCurrentVariables forward when it appends variables.
        /// </summary>
        public void calculateSize()
        {
            int variableSizeIn = 0, variableSizeOut =0, diff = 0, varDim, j;
            // Slot 0 is always included, even when nCurrentVariables is 0. A slot whose getInOut
            // is neither 0 nor 1 adds to neither total.
            for (int i = 0; i <= nCurrentVariables; i++)
            {
                if (arrVar[i].getInOut() == 0)
                {
                    if (arrVar[i].getisArray() == true)
                    {
                        // Adds getSize once for each index from start to end inclusive. For
                        // example, start 0, end 3 and size 8 add 32; if end is below start,
                        // nothing is added.
                        for (j = arrVar[i].getstartIndex(); j <= arrVar[i].getendIndex(); j++)
                        {
                            variableSizeIn = variableSizeIn + arrVar[i].getSize();
                        }
                    }
                    else variableSizeIn = variableSizeIn + arrVar[i].getSize();
                }
                if (arrVar[i].getInOut() == 1)
                {
                    if (arrVar[i].getisArray() == true)
                    {
                        for (j = arrVar[i].getstartIndex(); j <= arrVar[i].getendIndex(); j++)
                        {
                            variableSizeOut = variableSizeOut + arrVar[i].getSize();
                        }
                    }
                    else variableSizeOut = variableSizeOut + arrVar[i].getSize();
                }

            }
            // Both totals are computed before any padding, so the output padding is not affected
            // by the input slots appended here.
            if (variableSizeIn < getSizeIn())
            {
                // Integer division drops any remainder under 16. For example, sizeIn 100 and a
                // total of 40 give 60 / 16 = 3 slots, which brings the total to 88 and leaves 12
                // unfilled.
                diff = (sizeIn - variableSizeIn) / 16;
                if (diff > 0)
                {
                    varDim = getCurrentVariables() + 1;
                    // The new slots start right after the last used index and must stay below
                    // NUMBER_VARIABLES, the length of arrVar.
                    for (int l = varDim; l < varDim + diff; l++)
                    {
                        arrVar[l].setName("");
                        arrVar[l].setInOut(0);
                        arrVar[l].setSize(16);
                        // Updated on every pass, so after the loop nCurrentVariables points at the
                        // last appended slot. The output padding below then starts after it.
                        setCurrentVariables(l);
                    }
                }
            }
            // Runs after the input padding, so output slots always follow input slots. A second
            // call with nothing changed adds none, because each total is already within 16 of its
            // target.
            if (variableSizeOut < getSizeOut())
            {
                diff = (sizeOut - variableSizeOut) / 16;
                if (diff > 0)
                {
                    varDim = getCurrentVariables() + 1;
                    for (int l = varDim; l < varDim + diff; l++)
                    {
                        arrVar[l].setName("");
                        arrVar[l].setInOut(1);
                        arrVar[l].setSize(16);
                        setCurrentVariables(l);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Describes one terminal by its type numbers, texts, bit and channel counts, bus current value
    /// and bus values.
    /// </summary>
    class Terminal
    {
        private int type;
        private int subType;
        private string abbreviation = " ";
        private string LcIdEnglish = " ";
        private string LcIdDeutch = " ";
        private int bitTerm;
        private string groupType = " ";
        private int channelCount;
        private bool language;
        /// <summary>
        /// Each Terminal creates its own FieldbusTag, but setFieldbus can swap in a shared one.
        /// </summary>
        FieldbusTag fieldbus = new FieldbusTag();
        private int KbusConsuption;
        /// <summary>
        /// Only its own setter changes it; neither ReInitializeTerminal nor copyTerminal touches
        /// it.
        /// </summary>
        private bool isConfigured;
        public Terminal() { }
        public int getKbusConsuption()
        {
            return KbusConsuption;
        }
        public void setKbusConsuption(int KbusConsuption)
        {
            this.KbusConsuption = KbusConsuption;
        }
        public int getType()
        {
            return type;
        }
        public void setType(int type)
        {
            this.type = type;
        }
        public int getSubType()
        {
            return subType;
        }
        public void setSubType(int subType)
        {
            this.subType = subType;
        }
        public string getAbbreviation()
        {
            return abbreviation;
        }
        public void setAbbreviation(string abbreviation)
        {
            this.abbreviation = abbreviation;
        }
        public string getLcIdEnglish()
        {
            return LcIdEnglish;
        }
        public void setLcIdEnglish(string LcIdEnglish)
        {
            this.LcIdEnglish = LcIdEnglish;
        }
        public string getLcIdDeutch()
        {
            return LcIdDeutch;
        }
        public void setLcIdDeutch(string LcIdDeutch)
        {
            this.LcIdDeutch = LcIdDeutch;
        }
        public int getBitTerm()
        {
            return bitTerm;
        }
        public void setBitTerm(int bitTerm)
        {
            this.bitTerm = bitTerm;
        }
        public string getGroupType()
        {
            return groupType;
        }
        public void setGroupType(string groupType)
        {
            this.groupType = groupType;
        }
        public int getChannelCount()
        {
            return channelCount;
        }
        public void setChannelCount(int channelCount)
        {
            this.channelCount = channelCount;
        }
        public bool getLanguage()
        {
            return language;
        }
        public void setLanguage(bool language)
        {
            this.language = language;
        }
        public FieldbusTag getFieldbus()
        {
            return fieldbus;
        }
        /// <summary>
        /// Stores the given reference, not a copy, so changes made through either holder are
        /// visible to both. A null stored here makes ReInitializeTerminal throw
        /// NullReferenceException.
        /// </summary>
        public void setFieldbus(FieldbusTag arrfieldbus)
        {
            fieldbus = arrfieldbus;
        }
        public bool getIsConfigured()
        {
            return isConfigured;
        }
        public void setIsConfigured(bool isConfigured)
        {
            this.isConfigured = isConfigured;
        }
        /// <summary>
        /// Restores the same values the field initializers give, including single-space strings.
        /// isConfigured keeps its value.
        /// </summary>
        public void ReInitializeTerminal()
        {
            this.setType(0);
            this.setSubType(0);
            this.setAbbreviation(" ");
            this.setLcIdEnglish(" ");
            this.setLcIdDeutch(" ");
            this.setBitTerm(0);
            this.setGroupType(" ");
            this.setChannelCount(0);
            this.setLanguage(false);
            this.setKbusConsuption(0);
            // Resets the held FieldbusTag in place, so any other Terminal sharing it through
            // setFieldbus is reset too.
            fieldbus.ReInitializeFieldbus();
        }
        /// <summary>
        /// Copies from this instance into the argument, not the other way round. Ten values are
        /// copied, while the argument's fieldbus and isConfigured stay as they were.
        /// </summary>
        public void copyTerminal(Terminal term)
        {
            term.setType(this.getType());
            term.setSubType(this.getSubType());
            term.setAbbreviation(this.getAbbreviation());
            term.setLcIdEnglish(this.getLcIdEnglish());
            term.setLcIdDeutch(this.getLcIdDeutch());
            term.setBitTerm(this.getBitTerm());
            term.setGroupType(this.getGroupType());
            term.setChannelCount(this.getChannelCount());
            term.setLanguage(this.getLanguage());
            term.setKbusConsuption(this.getKbusConsuption());
        }
        public string toFullString()
        {
            // Always returns an empty string.
            return "";
        }
        /// <summary>
        /// This is not an override of Object.ToString, because the case differs, so string
        /// conversion and concatenation do not call it.
        /// </summary>
        public string toString()
        {
            return this.getLcIdEnglish();
        }


    }
    /// <summary>
    /// Of these limits, this file uses only NUMBER_VARIABLES, which sets the length of each
    /// Channel's variable array and the highest index calculateSize may fill.
    /// </summary>
    static class DIMARRAYTERMINAL
    {
        public const int NUMBER_NODES = 1000;
        public const int NUMBER_BUTTON = 10;
        public const int NUMBER_TERMINALS = 1000;
        public const int NUMBER_CHANNELS = 300;
        public const int NUMBER_VARIABLES = 300;
        public const int NUMBER_MAX_TERMINALS = 64;
        public const int NUMBER_MAX_TERMINALS_IL = 120;
        public const int NUM_ROWS_CELL = 260;
        public const int NUM_COLS_CELL = 3;
        public const int NUMBER_LEAF = 26;
        public const int NUMBER_NODES_NETWORK_ETHIP = 64;
        public const int NUM_VARIABLE_TYPE = 100;
        public const int KBUS_CURRENT_MAX = 1750;
        public const int KBUS_CURRENT_KL9400_MAX = 2000;
        public const int DIM_LENGTH_STRING = 60;
        public const int ADDRESS_NAME = 100;
        public const int BUFFERDIM = 200;
    }
}
