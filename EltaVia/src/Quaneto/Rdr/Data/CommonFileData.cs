/*
 * Holds eight string settings for one common-file entry, each a backing field behind a plain
 * get/set property. The constructor sets every one to empty, so a fresh object never returns null.
 */
using System;

namespace EltaVia.Quaneto.Rdr.Data
{
    public class CommonFileData
    {
        private string _Commonfile_ID;
        private string _Addr;
        private string _Name;
        private string _Color;
        private string _Fontname;
        private string _Fontsize;
        private string _Text;

        /// <summary>
        /// The setter accepts any string, and nothing in this class rejects values outside the
        /// listed tags; matching on them is left to whoever reads Type.
        /// </summary>
        private string _Type; //STAMP, SIGNIMG, UZNIMG, UZNIMG_STRING, UZNIMG_STRINGSERVER

        public string Commonfile_ID
        {
            get
            {
                return _Commonfile_ID;
            }
            set
            {
                _Commonfile_ID = value;
            }
        }

        public string Addr
        {
            get
            {
                return _Addr;
            }
            set
            {
                _Addr = value;
            }
        }

        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
            }
        }

        /// <summary>
        /// Color is stored as an unparsed string, and this class does not check its format.
        /// </summary>
        public string Color
        {
            get
            {
                return _Color;
            }
            set
            {
                _Color = value;
            }
        }
        public string Fontname
        {
            get
            {
                return _Fontname;
            }
            set
            {
                _Fontname = value;
            }
        }
        /// <summary>
        /// Fontsize is kept as text, so any numeric parsing, and the handling of a value that fails
        /// to parse, happens in the code that reads it.
        /// </summary>
        public string Fontsize
        {
            get
            {
                return _Fontsize;
            }
            set
            {
                _Fontsize = value;
            }
        }

        public string Text
        {
            get
            {
                return _Text;
            }
            set
            {
                _Text = value;
            }
        }
        public string Type
        {
            get
            {
                return _Type;
            }
            set
            {
                _Type = value;
            }
        }

        /// <summary>
        /// Assigns through the properties rather than the fields; either way every value starts as
        /// string.Empty instead of null.
        /// </summary>
        public CommonFileData()
        {
            Commonfile_ID = string.Empty;
            Addr = string.Empty;
            Name = string.Empty;
            Color = string.Empty;
            Fontname = string.Empty;
            Fontsize = string.Empty;
            Text = string.Empty;
            Type = string.Empty;
        }
    }
}
