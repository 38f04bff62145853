/*
 * Holds the progress icons shown in one DevExpress grid cell. setProgress draws an icon into the
 * cell, moves the drawing rectangle to the right, and records the icon's width and code.
 * getProgressGbn uses those recorded widths and the same gap to map a click offset back to a code.
 * getAllProgressGbn joins the recorded descriptions. monitorRes picks the image subfolder and the
 * gap between icons, so drawing and hit testing agree only if the entries are added in drawing
 * order.
 */
using DevExpress.XtraGrid.Views.Base;
using Solnoren.Framework.Model.Const;
using Solnoren.Framework.Model.Enum;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Solnoren.Framework.Model.Repository
{
    public class RepositoryProgress : Control
    {
        #region
        /// <summary>
        /// The list stays null until the first setProgress call, and ProgressCount reports 0 until
        /// then.
        /// </summary>
        private List<RepositoyVO> _progressList;

        public int ProgressCount
        {
            get { return null == _progressList ? 0 : _progressList.Count; }
        }

        public List<RepositoyVO> ProgressList
        {
            get { return _progressList; }
            set { _progressList = value; }
        }
        #endregion

        /// <summary>
        /// This value names the folder under Lib/images/progress. "low" gives a 1-pixel gap between
        /// icons, and any other value gives 2.
        /// </summary>
        private string monitorRes = "low";

        public RepositoryProgress()
        {
        }

        public RepositoryProgress(string res)
        {
            this.monitorRes = res;
        }

        /// <summary>
        /// This overload loads the image only to read its size, draws nothing and leaves desc
        /// empty. If the Bitmap constructor throws, no entry is added.
        /// </summary>
        public void setProgress(string image_path, SolnorenConstEnum progress_gbn)
        {
            if (null == _progressList)
                _progressList = new List<RepositoyVO>();

            Image image = new Bitmap(image_path);

            RepositoyVO progress = new RepositoyVO();
            progress.image_path = image_path;
            progress.progress_gbn = progress_gbn;
            progress.image_width = image.Width;
            progress.image_heigth = image.Height;
            progress.desc = "";

            _progressList.Add(progress);
        }

        /// <summary>
        /// bounds is passed by ref so that consecutive calls line up. For example, with X=10, Y=0,
        /// Height=20 and a 16x12 icon, the icon is drawn at (10,4,16,12). Afterwards X becomes
        /// 26+1=27 for "low", Y and Height are restored to 0 and 20, and Width stays 16.
        /// </summary>
        public void setProgress(ref Rectangle bounds, RowCellCustomDrawEventArgs e, SolnorenConstEnum progressGbn, string desc = null)
        {
            try
            {
                if (null == _progressList)
                    _progressList = new List<RepositoyVO>();

                // Takes the first constant whose constCd matches, and the result is null when none
                // matches.
                var solnorenConst = Model.Const.SolnorenConst.solnorenConst.Where(x => x.constCd == progressGbn).Select(x => new { text = x.constText, img = x.constImg }).FirstOrDefault();
                RepositoyVO progress = new RepositoyVO();
                string image_path = "";
                string text = "";
                // For NULL_CONST or an unknown code nothing is drawn. The entry still gets a width
                // of 0, and its desc is only the " : desc" suffix or empty.
                if (progressGbn != SolnorenConstEnum.NULL_CONST && solnorenConst != null)
                {
                    // The png file is tried first and the gif path is used otherwise. The gif path
                    // is not checked before loading.
                    image_path = System.IO.Path.Combine(Application.StartupPath, "Lib", "images", "progress", this.monitorRes, solnorenConst.img + ".png");
                    if (new System.IO.FileInfo(image_path).Exists == false)
                    {
                        image_path = System.IO.Path.Combine(Application.StartupPath, "Lib", "images", "progress", this.monitorRes, solnorenConst.img + ".gif");
                    }
                    Image image = new Bitmap(image_path);
                    int y = bounds.Y;
                    int height = bounds.Height;
                    bounds.Y += (bounds.Height - image.Size.Height) / 2;
                    bounds.Width = image.Size.Width;
                    bounds.Height = image.Size.Height;

                    e.Graphics.DrawImage(image, bounds);
                    bounds.X = bounds.Right + (this.monitorRes == "low" ? 1 : 2);

                    progress.image_width = image.Size.Width;
                    progress.image_heigth = image.Size.Height;
                    image.Dispose();

                    text = solnorenConst.text;
                    bounds.Y = y;
                    bounds.Height = height;
                }

                progress.image_path = image_path;
                progress.progress_gbn = progressGbn;
                // For example, text "A" with desc "B" gives "A : B". A null or empty desc gives
                // "A".
                progress.desc = text + (desc != null && desc != "" ? " : " + desc : "");
                // Both accessibility strings grow by one description and a space on every call,
                // and nothing here clears them.
                this.AccessibleName = this.AccessibleName + progress.desc + " ";
                this.AccessibleDescription = this.AccessibleDescription + progress.desc + " ";

                _progressList.Add(progress);
            }
            catch (System.NullReferenceException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// clickArea is an x offset from the first icon. Widths add up with the gap used in
        /// drawing. Edges are inclusive, and if nothing is hit the result is NULL_CONST.
        /// </summary>
        public SolnorenConstEnum getProgressGbn(int clickArea)
        {
            int left = 0;
            SolnorenConstEnum retGbn = SolnorenConstEnum.NULL_CONST;
            if (null != _progressList)
            {
                foreach (RepositoyVO pVO in _progressList)
                {
                    if (left <= clickArea && left + pVO.image_width >= clickArea)
                    {
                        retGbn = pVO.progress_gbn;
                    }
                    // This mirrors the gap added at drawing time. With "low" and widths 16 and 20,
                    // the first icon spans 0–16 and the second spans 17–37. Zero-width entries add
                    // no gap, and a later match overwrites an earlier one.
                    left += pVO.image_width + (pVO.image_width > 0 ? (this.monitorRes == "low" ? 1 : 2) : 0);
                }
            }

            return retGbn;
        }

        public string getAllProgressGbn()
        {
            string retGbn = "";

            if (null != _progressList)
            {
                foreach (RepositoyVO pVO in _progressList)
                {
                    retGbn += pVO.desc + ", ";
                }

                // Removes the final ", ". An entry with an empty desc still adds a separator, so
                // "A" and "" give "A, ".
                if (retGbn.Length > 0)
                    retGbn = retGbn.Substring(0, retGbn.Length - 2);
            }

            return retGbn;
        }
    }

    public class RepositoyVO
    {
        public string image_path { get; set; }
        public SolnorenConstEnum progress_gbn { get; set; }

        public string progress_gbn2 { get; set; }
        public int image_width { get; set; }
        public int image_heigth { get; set; }

        public string desc { get; set; }
    }
}
