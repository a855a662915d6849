/*
 * Lays out a bus process image for a list of terminals and renders it as text. Callers fill the
 * fixed Modules array through setBK9105Terminals and setBK9105TerminalsVariables, normally after
 * ResetModules, then call ProcessImageIO and finally PrintTerminalReport. ProcessImageIO first
 * gives each listed non-digital terminal whole 16-bit words, in slot order, starting at word 2. It
 * then packs the digital terminals bit by bit into the words after them, moving shared input and
 * output pointers as it goes. The report reads back the addresses and variables stored on each
 * module.
 */
namespace WindowsFormsApplication1
{
    class Report
    {       
        /// <summary>
        /// One slot per possible list position; the constructor creates every slot, so the reset,
        /// layout and report loops never meet a null entry.
        /// </summary>
        private readonly TerminalReport[] Modules = new TerminalReport[DIMARRAYTERMINAL.NUMBER_MAX_TERMINALS_IL];
        /// <summary>
        /// Next free word and bit for digital input packing. A bit value of 16 means the current
        /// word is full, so the next terminal starts at bit 0 of the following word.
        /// </summary>
        private int GlobalInputPointerWord;
        private int GlobalInputPointerBit;
        /// <summary>
        /// Same pair for digital outputs, moved independently of the input pair.
        /// </summary>
        private int GlobalOutputPointerWord;
        private int GlobalOutputPointerBit;
        private int nNumberReadTerminals;
        /// <summary>
        /// Running size of the input image in words; during the complex pass it is also the next
        /// free word for a terminal.
        /// </summary>
        private int ProcessImageInput;
        private int ProcessImageOutput;
        /// <summary>
        /// Scratch object used only by ResetModules to clear the variable slots.
        /// </summary>
        private VariableType arrVar;
        
        public Report()
        {
            arrVar = new VariableType();

            for (int i = 0; i < DIMARRAYTERMINAL.NUMBER_MAX_TERMINALS_IL; i++)
                Modules[i] = new TerminalReport();

        }

        public int getProcessImageInput()
        {
            return ProcessImageInput;
        }

        public int getProcessImageOutput()
        {
            return ProcessImageOutput;
        }

        /// <summary>
        /// Unlists every slot and zeroes its sizes, addresses and variables, so a new list can be
        /// entered into the same object.
        /// </summary>
        public void ResetModules()
        {
            ProcessImageInput = 0;
            ProcessImageOutput = 0;
            nNumberReadTerminals = 0;
            GlobalInputPointerWord = 0;
            GlobalOutputPointerWord = 0;
            GlobalInputPointerBit = 0;
            GlobalOutputPointerBit = 0;
            for (int i = 0; i < DIMARRAYTERMINAL.NUMBER_MAX_TERMINALS_IL; i++)
            {
                Modules[i].setName("");
                Modules[i].setabbrName("");
                Modules[i].setisDigital(0);
                Modules[i].setnCntChannel(0);
                Modules[i].setnSizeIn(0);
                Modules[i].setnSizeOut(0);
                Modules[i].setisList(false);
                Modules[i].setEthernetType(0);
                Modules[i].setTerminalNumberList(0);
                Modules[i].setNumVar(0);

                Modules[i].setpStartMemoryInput(0);
                Modules[i].setpEndMemoryInput(0);
                Modules[i].setpStartMemoryOutput(0);
                Modules[i].setpEndMemoryOutput(0);
                Modules[i].setpStartMemoryInputBit(0);
                Modules[i].setpEndMemoryInputBit(0);
                Modules[i].setpStartMemoryOutputBit(0);
                Modules[i].setpEndMemoryOutputBit(0);
                Modules[i].setKbusConsuption(0);
                // The same arrVar object is passed for every slot k of every module.
                for (int k = 0; k < DIMARRAYTERMINAL.NUM_VARIABLE_TYPE; k++ )
                {
                    arrVar.setName("");
                    arrVar.setInOut(0);
                    arrVar.setSize(0);
                    arrVar.setOffset(0);
                    arrVar.setisArray(false);
                    arrVar.setstartIndex(0);
                    arrVar.setendIndex(0);

                    Modules[i].setarrVar(arrVar,k);
                }

            }
        }

        public TerminalReport[] getTerminals()
        {
            return Modules;
        }

        /// <summary>
        /// Fills slot index and marks it listed. index must be below NUMBER_MAX_TERMINALS_IL, or
        /// the array access throws. Sizes are bits per channel. isDig 1 selects bit packing and 0
        /// selects word layout; any other value is left out of both layout passes and prints
        /// word-only addresses.
        /// </summary>
        public void setBK9105Terminals(string name, string abbrName, int index, int isDig, int nCntCh, int EthType, int sizeIn, int sizeOut, int vars,int varList, int KbusCurrent )
        {
            Modules[index].setName(name);
            Modules[index].setabbrName(abbrName);
            // The displayed terminal number is one-based: slot 0 prints as 1.
            Modules[index].setTerminalNumberList(index+1);
            Modules[index].setisList(true);            
            Modules[index].setisDigital(isDig);
            Modules[index].setnCntChannel(nCntCh);
            Modules[index].setEthernetType(EthType);
            Modules[index].setnSizeIn(sizeIn);
            Modules[index].setnSizeOut(sizeOut);
            Modules[index].setNumVar(vars);
            Modules[index].setNumVarList(varList);
            Modules[index].setKbusConsuption(KbusCurrent);
            nNumberReadTerminals++;
        }

        public void setBK9105TerminalsVariables(int indexTerm, int indexVar, string Name, int InOut, int Size, int Offset, bool isArray, int startIndex, int endIndex )
        {
            // A new object per call, so each variable slot gets its own instance with only these
            // seven fields set.
            VariableType arrVar = new VariableType();
            arrVar.setName(Name);
            arrVar.setInOut(InOut);
            arrVar.setSize(Size);
            arrVar.setOffset(Offset);
            arrVar.setisArray(isArray);
            arrVar.setstartIndex(startIndex);
            arrVar.setendIndex(endIndex);
            Modules[indexTerm].setarrVar(arrVar, indexVar);
        }

        /// <summary>
        /// Rebuilds the whole layout on every call, because both images and all pointers restart
        /// here; calling it twice gives the same addresses. Digital terminals get positions only
        /// after the complex pass has moved the word pointers past the complex area.
        /// </summary>
        public void ProcessImageIO()
        {
            // Words 0 and 1 are never assigned to any terminal, and the reported image sizes
            // include them.
            ProcessImageInput = 2;
            ProcessImageOutput = 2;

            GlobalInputPointerWord = 2;
            GlobalInputPointerBit = 0;

            GlobalOutputPointerWord = 2;
            GlobalOutputPointerBit = 0; 
            ProcessImageComplexIO();
            ProcessImageDigitalIO();
            // Digital bit positions follow slot index order, not the order in which
            // setBK9105Terminals was called.
            for (int i = 0; i < DIMARRAYTERMINAL.NUMBER_MAX_TERMINALS_IL; i++)
            {
                if (Modules[i].getisList() == true)
                {
                    if (Modules[i].getisDigital() == 1)
                    {
                        if (Modules[i].getnSizeIn() > 0)
                            PrintProcessDataDigitalInput(i);

                        if (Modules[i].getnSizeOut() > 0)
                            PrintProcessDataDigitalOutput(i);
                    }
                }
            }
        }


        /// <summary>
        /// Each channel is rounded up to whole words. For example, 24 bits and 2 channels give
        /// 24/16 = 1 remainder 8, so (1+1)*2 = 4 words; a terminal starting at word 2 takes words 2
        /// to 5, and the next terminal starts at 6.
        /// </summary>
        public void ProcessImageComplexIO()
        {
            int cntInputSizeWords = 0;
            int cntOutputSizeWords = 0;
            int i, intervalIn, intervalOut, remIn, remOut;
            
            for (i = 0; i < DIMARRAYTERMINAL.NUMBER_MAX_TERMINALS_IL; i++)
            {
                if (Modules[i].getisList() == true)
                {
                    if (Modules[i].getisDigital() == 0)
                    {
                        if (Modules[i].getnSizeIn() > 0)
                        {
                            intervalIn = Modules[i].getnSizeIn() / 16;
                            remIn = Modules[i].getnSizeIn() % 16;
                            if (remIn > 0)
                                cntInputSizeWords = (intervalIn + 1) * Modules[i].getnCntChannel();
                            else
                                cntInputSizeWords = (intervalIn) * Modules[i].getnCntChannel();

                            Modules[i].setpStartMemoryInput(ProcessImageInput);
                            ProcessImageInput += cntInputSizeWords;   
                            // The digital pass starts from this word, right after the last complex
                            // input word.
                            GlobalInputPointerWord = ProcessImageInput;     
                            PrintProcessDataComplexInput(i);
                        }

                        if (Modules[i].getnSizeOut() > 0)
                        {

                            intervalOut = Modules[i].getnSizeOut() / 16;
                            remOut = Modules[i].getnSizeOut() % 16;
                            
                            if (remOut > 0)
                                cntOutputSizeWords = (intervalOut + 1) * Modules[i].getnCntChannel();
                            else
                                cntOutputSizeWords = (intervalOut) * Modules[i].getnCntChannel();



                            Modules[i].setpStartMemoryOutput(ProcessImageOutput);
                            // This is a provisional end; PrintProcessDataComplexOutput replaces it
                            // with the last word walked whenever the terminal has at least one
                            // channel.
                            Modules[i].setpEndMemoryOutput(ProcessImageOutput + cntOutputSizeWords +1);
                            ProcessImageOutput += cntOutputSizeWords;
                            GlobalOutputPointerWord = ProcessImageOutput;
                            PrintProcessDataComplexOutput(i);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Only grows the image sizes. It sums the bits of all digital terminals and rounds the
        /// total up once: 2 + 8 + 8 = 18 bits gives 2 words. That matches the words the later bit
        /// walk touches, because the walk packs terminals with no gaps.
        /// </summary>
        public void ProcessImageDigitalIO()
        {
            int cntInputSizeBits = 0;
            int cntOutputSizeBits = 0;
            int i, intervalIn, intervalOut, remIn, remOut;
            
            for (i = 0; i < DIMARRAYTERMINAL.NUMBER_MAX_TERMINALS_IL; i++)
            {
                if (Modules[i].getisList() == true)
                {
                    if (Modules[i].getisDigital() == 1)
                    {
                        if (Modules[i].getnSizeIn() > 0)
                        {
                            cntInputSizeBits += Modules[i].getnSizeIn() * Modules[i].getnCntChannel();
                        }

                        if (Modules[i].getnSizeOut() > 0)
                        {
                            cntOutputSizeBits += Modules[i].getnSizeOut() * Modules[i].getnCntChannel();
                        }
                    }
                }
            }

            intervalIn = cntInputSizeBits/16;
            remIn = cntInputSizeBits % 16;

            if (remIn > 0)
                ProcessImageInput += (intervalIn + 1);
            else
                ProcessImageInput += (intervalIn);

            intervalOut = cntOutputSizeBits / 16;
            remOut = cntOutputSizeBits % 16;

            if (remOut > 0)
                ProcessImageOutput += (intervalOut + 1);
            else
                ProcessImageOutput += (intervalOut);
        }

        /// <summary>
        /// The end word ends up as the last word walked: whole words per channel, rounded up as in
        /// ProcessImageComplexIO. Both walks are called only for a size above 0, so a channel
        /// always takes at least one word.
        /// </summary>
        private void PrintProcessDataComplexInput(int index)
        {
            int ProcessImageInputTemp = Modules[index].getpStartMemoryInput();

            for (int i = 0; i < Modules[index].getnCntChannel(); i++)
            {
                int interval = (Modules[index].getnSizeIn() + 15) / 16;
                for (int j = 0; j < interval; j++)
                {
                    Modules[index].setpEndMemoryInput(ProcessImageInputTemp);
                    ProcessImageInputTemp++;
                }
            }
        }

        private void PrintProcessDataComplexOutput(int index)
        {
            int ProcessImageOutputTemp = Modules[index].getpStartMemoryOutput();
            for (int i = 0; i < Modules[index].getnCntChannel(); i++)
            {
                int interval = (Modules[index].getnSizeOut() + 15) / 16;
                for (int j = 0; j < interval; j++)
                {
                    Modules[index].setpEndMemoryOutput(ProcessImageOutputTemp);
                    ProcessImageOutputTemp++;
                }
            }

        }

        /// <summary>
        /// Worked example: the pointer stands at word 5, bit 10, and the terminal has 4 channels of
        /// 2 bits. It starts at word 5, bit 10; the bit pointer becomes 18, giving interval 1 and
        /// remainder 2. The word becomes 6 and the bit becomes 2, so the terminal ends at word 6,
        /// bit 1.
        /// </summary>
        private void PrintProcessDataDigitalInput(int index)
        {
            if (Modules[index].getnSizeIn() > 0)
            {
                // A value of 16 left by the previous terminal means its last word is full, so this
                // terminal opens the next word.
                if (GlobalInputPointerBit == 16)
                {
                    GlobalInputPointerBit = 0;
                    GlobalInputPointerWord++;
                }
                Modules[index].setpStartMemoryInputBit(GlobalInputPointerBit);
                Modules[index].setpStartMemoryInput(GlobalInputPointerWord);
                GlobalInputPointerBit += (Modules[index].getnSizeIn() * Modules[index].getnCntChannel());
                int interval = GlobalInputPointerBit/16;
                int rem = GlobalInputPointerBit % 16;                



                // If the new bit position lands exactly on a word boundary, the last bit still
                // belongs to the current word. One word fewer is added and the bit is kept at 16.
                // For example, start bit 8 plus 8 bits gives 16: the word is unchanged and the end
                // bit is 15.
                if (interval > 0)
                {
                    if (rem == 0)
                        GlobalInputPointerWord += (interval - 1);
                    else
                        GlobalInputPointerWord += interval;
                }

                if (rem == 0)
                    GlobalInputPointerBit = 16;
                else
                    GlobalInputPointerBit = rem;

                Modules[index].setpEndMemoryInputBit(GlobalInputPointerBit-1);
                Modules[index].setpEndMemoryInput(GlobalInputPointerWord);
            }
        }
        /// <summary>
        /// Output mirror of PrintProcessDataDigitalInput, using the output pointers; the same
        /// boundary rule keeps 16 rather than 0.
        /// </summary>
        private void PrintProcessDataDigitalOutput(int index)
        {
            if (Modules[index].getnSizeOut() > 0)
            {
                if (GlobalOutputPointerBit == 16)
                {
                    GlobalOutputPointerBit = 0;
                    GlobalOutputPointerWord++;
                }
                Modules[index].setpStartMemoryOutputBit(GlobalOutputPointerBit);
                Modules[index].setpStartMemoryOutput(GlobalOutputPointerWord);
                GlobalOutputPointerBit += (Modules[index].getnSizeOut() * Modules[index].getnCntChannel());
                int interval = GlobalOutputPointerBit / 16;
                int rem = GlobalOutputPointerBit % 16;

                if (interval > 0)
                {
                    if (rem == 0)
                        GlobalOutputPointerWord += (interval - 1);
                    else
                        GlobalOutputPointerWord += interval;
                }

                if (rem == 0)
                    GlobalOutputPointerBit = 16;
                else
                    GlobalOutputPointerBit = rem;

                Modules[index].setpEndMemoryOutputBit(GlobalOutputPointerBit-1);
                Modules[index].setpEndMemoryOutput(GlobalOutputPointerWord);
            }
        }
        
        /// <summary>
        /// One line per listed terminal in list order with its input and output start and end
        /// (word, and bit for a digital terminal), its stored variables under it, and last the
        /// process image sizes in words.
        /// </summary>
        public string PrintTerminalReport()
        {
            string outputString="";
            for (int i = 0; i < DIMARRAYTERMINAL.NUMBER_MAX_TERMINALS_IL; i++)
            {
                if (Modules[i].getisList() == true)
                {
                    outputString += Modules[i].getTerminalNumberList() + " " + Modules[i].getabbrName() + " " + Modules[i].getName() + "\r\n";
                    if (Modules[i].getnSizeIn() > 0)
                        outputString += "  Input: " + PrintAddress(i, Modules[i].getpStartMemoryInput(), Modules[i].getpStartMemoryInputBit())
                            + " - " + PrintAddress(i, Modules[i].getpEndMemoryInput(), Modules[i].getpEndMemoryInputBit()) + "\r\n";
                    if (Modules[i].getnSizeOut() > 0)
                        outputString += "  Output: " + PrintAddress(i, Modules[i].getpStartMemoryOutput(), Modules[i].getpStartMemoryOutputBit())
                            + " - " + PrintAddress(i, Modules[i].getpEndMemoryOutput(), Modules[i].getpEndMemoryOutputBit()) + "\r\n";
                    // The bound is inclusive, so NumVar is read as the last slot index. With
                    // NumVar 0, slot 0 is still printed, and after a reset it prints as an empty
                    // name.
                    for (int k = 0; k <= Modules[i].getNumVar(); k++)
                    {
                        VariableType var = Modules[i].getarrVar(k);
                        // An InOut of 0 prints as in; any other value prints as out.
                        outputString += "    " + var.getName() + (var.getInOut() == 0 ? " in " : " out ") + var.getSize() + " bit";
                        if (var.getisArray() == true)
                            outputString += " " + var.getstartIndex() + ".." + var.getendIndex();
                        outputString += "\r\n";
                    }
                }
            }
            outputString += "Process image: input " + getProcessImageInput() + " words, output " + getProcessImageOutput() + " words\r\n";
            return outputString;
        }

        /// <summary>
        /// The bit part is added only for a module whose isDigital is 1; a complex module has whole
        /// words, so only the word is shown.
        /// </summary>
        private string PrintAddress(int index, int word, int bit)
        {
            if (Modules[index].getisDigital() == 1)
                return "word " + word + " bit " + bit;
            return "word " + word;
        }
    }
}
