/*
 * Describes one watermark placement as ten string settings: the source file, position,
 * transparency, page span, rotation, offsets, zoom and type. There is no constructor, so every
 * field stays null until a caller sets it. This differs from CommonFileData and DocData, whose
 * strings default to empty. Nothing is parsed or range-checked here; turning these strings into
 * numbers, and dealing with text that does not convert, is up to the code that reads them.
 */
namespace EltaVia.Quaneto.Rdr.Data
{
    public class WaterMarkData
    {
        private string _CommonFileID;   //부속문서파일 ID
        private string _Pos;            //위치
        private string _Alpha;          //투명도
        /// <summary>
        /// StartPage and EndPage are separate text values, so this class does not catch an empty or
        /// reversed page span.
        /// </summary>
        private string _StartPage;      //시작페이지
        private string _EndPage;        //종료페이지
        private string _Rotate;         //회전각도
        /// <summary>
        /// By their notes, X and Y are shifts rather than absolute positions, and Zoom is a
        /// percentage. All three stay text until a reader converts them.
        /// </summary>
        private string _X;              //X좌표 이동
        private string _Y;              //Y좌표 이동
        private string _Zoom;           //Zoom 퍼센트
        private string _WaterMarkType;  //Watermark 문서 유형

        public string CommonFileID
        {
            get
            {
                return _CommonFileID;
            }
            set
            {
                _CommonFileID = value;
            }
        }

        public string Pos
        {
            get
            {
                return _Pos;
            }
            set
            {
                _Pos = value;
            }
        }

        public string Alpha
        {
            get
            {
                return _Alpha;
            }
            set
            {
                _Alpha = value;
            }
        }

        public string StartPage
        {
            get
            {
                return _StartPage;
            }
            set
            {
                _StartPage = value;
            }
        }

        public string EndPage
        {
            get
            {
                return _EndPage;
            }
            set
            {
                _EndPage = value;
            }
        }
        public string Rotate
        {
            get
            {
                return _Rotate;
            }
            set
            {
                _Rotate = value;
            }
        }
        public string X
        {
            get
            {
                return _X;
            }
            set
            {
                _X = value;
            }
        }
        public string Y
        {
            get
            {
                return _Y;
            }
            set
            {
                _Y = value;
            }
        }
        public string Zoom
        {
            get
            {
                return _Zoom;
            }
            set
            {
                _Zoom = value;
            }
        }

        public string WaterMarkType
        {
            get
            {
                return _WaterMarkType;
            }

            set
            {
                _WaterMarkType = value;
            }
        }
    }
}
