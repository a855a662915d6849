/*
 * Holds one process variable as plain fields with getters and setters; the catalogue parser fills
 * it, and Report stores it per module and prints its name, direction, size and array bounds.
 */
using System;

namespace WindowsFormsApplication1
{
    class VariableType
    {
        private string Name;
        /// <summary>
        /// Direction code; the report shows 0 as in and any other value as out.
        /// </summary>
        private int InOut;
        /// <summary>
        /// Printed by the report as a bit count.
        /// </summary>
        private int Size;
        private int Offset;
        private bool isArray;
        /// <summary>
        /// The start and end bounds are only printed when isArray is true. The parser takes them
        /// from the first and third parts of an Array attribute split on dots.
        /// </summary>
        private int startIndex;
        private int endIndex;
        /// <summary>
        /// Kept as the raw catalogue text, without conversion.
        /// </summary>
        private string Type;
        /// <summary>
        /// Starts false until setIsConfigured is called.
        /// </summary>
        private bool bIsConfigured;

        public string getName()
        {
            return Name;
        }

        public int getInOut()
        {
            return InOut;
        }

        public int getSize()
        {
            return Size;
        }

        public int getOffset()
        {
            return Offset;
        }

        public int getstartIndex()
        {
            return startIndex;
        }

        public bool getIsConfigured()
        {
            return bIsConfigured;
        }

        public void setIsConfigured(bool bCfg)
        {
            bIsConfigured = bCfg;
        }
        public int getendIndex()
        {
            return endIndex;
        }

        public bool getisArray()
        {
            return isArray;
        }

        public void setName(String Name)
        {
            this.Name = Name;
        }

        public void setType(string Type)
        {
            this.Type = Type;
        }

        public void setInOut(int InOut)
        {
            this.InOut = InOut;
        }

        public void setSize(int Size)
        {
            this.Size = Size;
        }

        public void setOffset(int Offset)
        {
            this.Offset = Offset;
        }

        public void setisArray(bool isArray1)
        {
            this.isArray = isArray1;
        }

        public void setendIndex(int endIndex1)
        {
            this.endIndex = endIndex1;
        }

        public void setstartIndex(int startIndex1)
        {
            this.startIndex = startIndex1;
        }

    }
}
