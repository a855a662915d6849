/*
 * Stores, through plain getters and setters, the placement Report computes for one coupler
 * terminal: its names, channel count and sizes, its start and end positions in the input and
 * output process image, and an array of variable references. Word positions are inclusive, so a
 * terminal spanning words 2 to 5 takes 4 words. The bit fields locate a digital terminal inside a
 * word, as word 6 bit 4 to word 6 bit 15 for 12 channels. Every value is stored exactly as given,
 * with no range check.
 */
using System;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Holds one terminal on the coupler as Report places it in the process image: start and end
    /// words (and bits for a digital terminal) on each side, and up to 100 variable slots.
    /// </summary>
    class TerminalReport
    {
        private string Name;
        private string abbrName;
        private int isDigital;
        /// <summary>
        /// Channel count; in the tests a digital terminal whose channel size is 1 takes one bit per
        /// channel, so 4 channels take bits 0 to 3.
        /// </summary>
        private int nCntChannel;
        private int nSizeIn;
        private int nSizeOut;
        private bool isList;
        private int EthernetType;
        private int TerminalNumberList;
        private int NumVar;
        private int NumVarList;
        /// <summary>
        /// First and last input word, both inclusive; in the tests complex terminals are placed
        /// from word 2 upward.
        /// </summary>
        private int pStartMemoryInput;
        private int pEndMemoryInput;
        private int pStartMemoryOutput;
        private int pEndMemoryOutput;
        /// <summary>
        /// Bit positions 0 to 15 within the start and end words. A 4-channel digital terminal
        /// placed first in word 6 gets start bit 0 and end bit 3. A terminal that would run past
        /// bit 15 starts the next word at bit 0 instead.
        /// </summary>
        private int pStartMemoryInputBit;
        private int pEndMemoryInputBit;
        private int pStartMemoryOutputBit;
        private int pEndMemoryOutputBit;
        private int KbusConsuption;
        /// <summary>
        /// Slots start as null references; only slots written through setarrVar hold a
        /// VariableType, and the array length DIMARRAYTERMINAL.NUM_VARIABLE_TYPE bounds every
        /// index.
        /// </summary>
        private VariableType[] arrVar = new VariableType[DIMARRAYTERMINAL.NUM_VARIABLE_TYPE];

        public string getName()
        {
            return Name;
        }

        public string getabbrName()
        {
            return abbrName;
        }

        public int getisDigital()
        {
            return isDigital;
        }

        public int getnCntChannel()
        {
            return nCntChannel;
        }

        public int getnSizeIn()
        {
            return nSizeIn;
        }

        public int getnSizeOut()
        {
            return nSizeOut;
        }

        public bool getisList()
        {
            return isList;
        }

        public int getTerminalNumberList()
        {
            return TerminalNumberList;
        }

        public int getNumVar()
        {
            return NumVar;
        }

        public int getpStartMemoryInput()
        {
            return pStartMemoryInput;
        }

        public int getpEndMemoryInput()
        {
            return pEndMemoryInput;
        }

        public int getpStartMemoryOutput()
        {
            return pStartMemoryOutput;
        }

        public int getpEndMemoryOutput()
        {
            return pEndMemoryOutput;
        }

        public int getpStartMemoryInputBit()
        {
            return pStartMemoryInputBit;
        }

        public int getpEndMemoryInputBit()
        {
            return pEndMemoryInputBit;
        }

        public int getpStartMemoryOutputBit()
        {
            return pStartMemoryOutputBit;
        }

        public int getpEndMemoryOutputBit()
        {
            return pEndMemoryOutputBit;
        }

        /// <summary>
        /// Returns null for a slot never set, and throws IndexOutOfRangeException for an index
        /// outside the array.
        /// </summary>
        public VariableType getarrVar(int index)
        {
            return arrVar[index];
        }

        public void setName(String Name)
        {
            this.Name = Name;
        }

        public void setabbrName(String abbrName)
        {
            this.abbrName = abbrName;
        }

        public void setisDigital(int isDigital)
        {
            this.isDigital = isDigital;
        }

        public void setnCntChannel(int nCntChannel)
        {
            this.nCntChannel = nCntChannel;
        }

        public void setnSizeIn(int nSizeIn)
        {
            this.nSizeIn = nSizeIn;
        }

        public void setnSizeOut(int nSizeOut)
        {
            this.nSizeOut = nSizeOut;
        }

        public void setisList(bool isList)
        {
            this.isList = isList;
        }

        public void setEthernetType(int EthernetType)
        {
            this.EthernetType = EthernetType;
        }

        public void setTerminalNumberList(int TerminalNumberList)
        {
            this.TerminalNumberList = TerminalNumberList;
        }

        public void setNumVar(int NumVar)
        {
            this.NumVar = NumVar;
        }

        public void setNumVarList(int NumVarList)
        {
            this.NumVarList = NumVarList;
        }

        public void setpStartMemoryInput(int pStartMemoryInput)
        {
            this.pStartMemoryInput = pStartMemoryInput;
        }

        public void setpEndMemoryInput(int pEndMemoryInput)
        {
            this.pEndMemoryInput = pEndMemoryInput;
        }

        public void setpStartMemoryOutput(int pStartMemoryOutput)
        {
            this.pStartMemoryOutput = pStartMemoryOutput;
        }

        public void setpEndMemoryOutput(int pEndMemoryOutput)
        {
            this.pEndMemoryOutput = pEndMemoryOutput;
        }

        public void setpStartMemoryInputBit(int pStartMemoryInputBit)
        {
            this.pStartMemoryInputBit = pStartMemoryInputBit;
        }

        public void setpEndMemoryInputBit(int pEndMemoryInputBit)
        {
            this.pEndMemoryInputBit = pEndMemoryInputBit;
        }

        public void setpStartMemoryOutputBit(int pStartMemoryOutputBit)
        {
            this.pStartMemoryOutputBit = pStartMemoryOutputBit;
        }

        public void setpEndMemoryOutputBit(int pEndMemoryOutputBit)
        {
            this.pEndMemoryOutputBit = pEndMemoryOutputBit;
        }

        public void setKbusConsuption(int KbusConsuption)
        {
            this.KbusConsuption = KbusConsuption;
        }

        /// <summary>
        /// Keeps the reference it is given, so a VariableType shared between slots is shared here.
        /// </summary>
        public void setarrVar(VariableType arrVar, int index)
        {
            // An index outside the array throws IndexOutOfRangeException and stores nothing.
            this.arrVar[index] = arrVar;
        }
    }
}
