/* ----------------------------------------------------------------------------------------------*
  Class:
  ParserDocBeckhoff.cs

  Purpose:
  This class reads an xml document with the terminal catalogue, extract terminals
  and channels definitions.

  Functions:
  start parser: activates the parse of the xml file tree.
   -ScanTerminals: divides about the terminals from the channel definitions.
   -ScanChannels: extract channels and variables definition.

  ----------------------------------------------------------------------------------------------*/ 
using System;
using System.Linq;
using System.Xml;



namespace WindowsFormsApplication1
{
    /// <summary>
    /// Keeps the parsed catalogue in two fixed-size arrays. The counters give how much of each
    /// array holds data; before startParser every entry is null.
    /// </summary>
    class ParserDocBeckhoff
    {
        /// <summary>
        /// Set to the element count even when that count is too large; in that case the array
        /// entries are not filled.
        /// </summary>
        private int nCntTerminals;
        private int nCntChannels;  
        private XmlDocument doc;                //dom document
        private Terminal[] terminal = new Terminal[DIMARRAYTERMINAL.NUMBER_TERMINALS];
        private Channel[]  channel = new Channel[DIMARRAYTERMINAL.NUMBER_CHANNELS];

        /// <summary>
        /// Returns the array itself, not a copy. Only the first getNumberTerminals() entries belong
        /// to the last parse; a later parse with fewer terminals leaves older entries beyond that
        /// count in place.
        /// </summary>
        public Terminal[] getTerminals()
        {
            return terminal;
        }

        public int getNumberTerminals()
        {
            return nCntTerminals;
        }

        /// <summary>
        /// Has no range check: an index past the array length throws, and an index past the count
        /// returns null or an older entry.
        /// </summary>
        public Terminal getSingleTerminal(int index)
        {
            return terminal[index];
        }

        public Channel[] getChannels()
        {
            return channel;
        }

        public int getNumberChannels()
        {
            return nCntChannels;
        }

        public Channel getSingleChannel(int index)
        {
            return channel[index];
        }
        
        public ParserDocBeckhoff()
        {

        }

        /// <summary>
        /// Returns 0 on success. It returns 1 when the file cannot be read or is not well-formed
        /// XML, after showing the exception in a message box. Otherwise it returns the sum of the
        /// scan results: a terminal overflow gives 1 and a channel overflow of n elements gives n,
        /// so both together return n + 1.
        /// </summary>
        public int startParser()
        {
            // The counters are cleared first, so a failed load reports zero entries.
            nCntTerminals = 0;
            nCntChannels = 0;
            try
            {
                doc = new XmlDocument();
                // With no resolver, DTDs and external entities named by the file are not fetched.
                doc.XmlResolver = null;
                // The relative path is resolved against the process's current directory.
                doc.Load("TwinCatTerminals.xml");
                int errorTerm = ScanTerminals();
                // Both scans run even when the terminal scan fails, so both counts reflect the
                // file.
                int errorChannels = ScanChannels();

                if ((errorTerm != 0) || (errorChannels != 0))
                    return (errorTerm + errorChannels);
                else
                { 
                    // Sizes are computed only after both scans succeed, so every channel object
                    // here is freshly filled.
                    for (int i = 0; i < nCntChannels; i++)
                    {
                        channel[i].calculateSize();
                    }
                }
            }
            catch(XmlException e)
            {
                System.Windows.Forms.MessageBox.Show(e.ToString());
                return 1;
            }
            catch(System.IO.IOException e)
            {
                System.Windows.Forms.MessageBox.Show(e.ToString());
                return 1;
            }
    
            return 0;
        }

        private int ScanTerminals()
        {
            // Matches terminal elements at any depth, in document order.
            XmlNodeList nodeList = doc.GetElementsByTagName("terminal");
            nCntTerminals = nodeList.Count;

            // A count equal to the array length is rejected too, so at most NUMBER_TERMINALS - 1
            // terminals are accepted.
            if (nCntTerminals >= DIMARRAYTERMINAL.NUMBER_TERMINALS)
                return 1;

            for (int i = 0; i < nCntTerminals; i++)
            {
                // Fresh objects on each parse, so no values from an earlier parse remain in these
                // slots.
                terminal[i] = new Terminal();
            }
            /*parse terminals*/
            for (int i = 0; i < nCntTerminals; i++)
            {
                XmlNode nod2 = nodeList.Item(i);                   
                // A missing child element or non-numeric text throws. Only XML and IO exceptions
                // are caught in startParser, so such errors reach its caller.
                terminal[i].setType(Convert.ToInt16(nod2["type"].InnerText));
                terminal[i].setSubType(Convert.ToInt16(nod2["subType"].InnerText));
                terminal[i].setAbbreviation(nod2["abbreviation"].InnerText);
                terminal[i].setLcIdEnglish(nod2["name"].InnerText);
                terminal[i].setBitTerm(Convert.ToInt16(nod2["bitTerm"].InnerText));
                terminal[i].setGroupType(nod2["group"].InnerText);
                terminal[i].setChannelCount(Convert.ToInt16(nod2["channelCount"].InnerText));

                //search fieldbus field
                if (nod2["fieldbus"] != null)
                {
                    // Only children named ethernet are read; if there are several, the last one
                    // wins.
                    XmlNodeList childList = nod2["fieldbus"].ChildNodes;
                    for (int j = 0; j < childList.Count; j++)
                    {
                        XmlNode nod3 = childList.Item(j);
                        if (nod3.LocalName.Equals("ethernet"))
                        {
                            terminal[i].getFieldbus().setEtherNet(Convert.ToInt16(nod3.InnerText));
                        }
                    }
                }
            }

            return 0;
        }

        private int ScanChannels()
        {
            // Collects every channel element in the document, independently of the terminal scan,
            // so channel indexes are not tied to terminal indexes here.
            XmlNodeList nodeList = doc.GetElementsByTagName("channel");
            nCntChannels = nodeList.Count;
            // The element count itself becomes the error value returned by startParser.
            if (nCntChannels >= DIMARRAYTERMINAL.NUMBER_CHANNELS)
                return nCntChannels;

            for(int i =0; i<nCntChannels; i++)
            {
                channel[i] = new Channel();
            }

            /*Parse channels*/
            for (int i = 0; i < nCntChannels; i++)
            {
                XmlNode nod2 = nodeList.Item(i);
                channel[i].setId(Convert.ToInt16(nod2["id"].InnerText));
                channel[i].setSizeIn(Convert.ToInt16(nod2["sizeIn"].InnerText));
                channel[i].setSizeOut(Convert.ToInt16(nod2["sizeOut"].InnerText));
                channel[i].setLcIdEnglish(nod2["name"].InnerText);
                if (nod2["variables"] != null)
                {
                    channel[i].setIsVariable(true);
                    XmlNodeList childList = nod2["variables"].ChildNodes;
                    // A list with NUMBER_VARIABLES or more entries stores no variables. The
                    // channel stays marked as having variables, and the scan still returns 0.
                    if (childList.Count < DIMARRAYTERMINAL.NUMBER_VARIABLES)
                    {
                        // The index of the last variable, which calculateSize and the form read.
                        channel[i].setCurrentVariables(childList.Count - 1);
                        channel[i].setVariablesList(childList.Count);
                        for (int j = 0; j < childList.Count; j++)
                        {
                            XmlNode nod3 = childList.Item(j);
                            XmlAttributeCollection arr = nod3.Attributes;
                            // GetNamedItem returns null when the variable has no Array attribute,
                            // which leaves it a plain variable.
                            XmlNode arrayValues = arr.GetNamedItem("Array");
                           
                            string[] removePercent;
                            // Keeps only the text before the first percent sign; for example,
                            // Status%1 is stored as Status, and a name without a percent sign is
                            // kept whole.
                            removePercent = nod3["name"].InnerText.Split('%');              /*to remove '%' from the name of the variable and split string in 2 parts*/
                            channel[i].getarrVar(j).setName(removePercent[0]);      /*set the name of the variable to the first string*/
                            channel[i].getarrVar(j).setInOut(Convert.ToInt16(nod3["inOut"].InnerText));
                            channel[i].getarrVar(j).setOffset(Convert.ToInt16(nod3["offs"].InnerText));
                            channel[i].getarrVar(j).setSize(Convert.ToInt16(nod3["size"].InnerText));
                            channel[i].getarrVar(j).setType(nod3["type"].InnerText);
                            if (arrayValues != null)
                            {
                                // A range such as 0..7 splits into 0, an empty string and 7, so
                                // parts 0 and 2 are the bounds.
                                string[] arrayParts = arrayValues.InnerText.Split('.');
                                int valueStart = Convert.ToInt16(arrayParts[0]);
                                int valueEnd = Convert.ToInt16(arrayParts[2]);
                                channel[i].getarrVar(j).setisArray(true);
                                channel[i].getarrVar(j).setstartIndex(valueStart);
                                channel[i].getarrVar(j).setendIndex(valueEnd);

                            }
                        }



                    }
                }
            }
            return 0;
        }

    }
}
