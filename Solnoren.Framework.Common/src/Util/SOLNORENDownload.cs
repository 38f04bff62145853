/*
 * Extends WebClient so that every request it creates uses POST and a configurable timeout. It also
 * carries the state of one document download batch: the document list, case data, the selected
 * item, an order counter, and several untyped list references that callers share through it. The
 * stopwatch starts when an instance is built, so its elapsed time counts from construction.
 * DownloadFileAllCompleted is raised only when a caller invokes onDownloadFileAllCompleted.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Solnoren.Framework.Model.VO;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Windows.Forms;
namespace Solnoren.Framework.Common.Util
{
    /// <summary>
    /// (SOLNORENDownload) 전자문서 다운로드 유틸리티
    /// </summary>
    public class SOLNORENDownload : WebClient
    {
        public delegate void DownloadFileAllCompletedHandler();
        public event DownloadFileAllCompletedHandler DownloadFileAllCompleted;

        private int _OrderCount = 0;

        //웹서버 통신시 Timout Default 120초
        private int _TimeOut = 120000;



        public void onDownloadFileAllCompleted()
        {
        
            // The event is raised on the calling thread, and every handler runs before this method
            // returns.
            DownloadFileAllCompleted();
        }
        public SOLNORENDownload()
        {
            stopWatch = new Stopwatch();
            stopWatch.Reset();
            stopWatch.Start();
        }

        /// <summary>
        /// The timeout is in milliseconds, as WebRequest.Timeout takes it, so 30000 means 30
        /// seconds.
        /// </summary>
        public SOLNORENDownload(int timeout)
        {
            _TimeOut = timeout;
            stopWatch = new Stopwatch();
            stopWatch.Reset();
            stopWatch.Start();
        }

        //재정의 메서드
        protected override WebRequest GetWebRequest(Uri address)
        {
            // _TimeOut is read here, once for each request, so a change to TimeOut applies only to
            // requests created after the change.
            WebRequest request = base.GetWebRequest(address);
            request.Timeout = _TimeOut;
            // Every request this client builds is sent as POST, whichever WebClient method starts
            // it.
            request.Method = "POST";
            return request;
        }
    
        //다운로드 순서 결정 변수
        public int OrderCount
        {
            get => _OrderCount;
            set => _OrderCount = value;
        }
        /// <summary>
        /// 전자문서 다운로드 리스트
        /// </summary>
        public IList<EDocFileVO> downloadList { get; set; }
        /// <summary>
        /// 사건정보가 포함된 전자문서 리스트
        /// </summary>
        public EDocVO allList { get; set; }

        /// <summary>
        /// 선택한 전자문서
        /// </summary>
        public SjVO sjVo { get; set; }
        /// <summary>
        /// 선택한 전자문서 [기록/공탁][]
        /// </summary>
        public string originGbn { get; set; }


        /// <summary>
        /// Set/Get TimeOut Property;
        /// </summary>
        public int TimeOut { get => _TimeOut; set => _TimeOut = value; }

        public object listObj { set; get; }
        public object listObjForSj { set; get; }
        public object listObjForFile { set; get; }

        public object realObjFile { set; get; }
        public string panelGbn { set; get; }
        public bool isFirstSj { set; get; }

        /// <summary>
        /// 각각 스톱워치
        /// </summary>
        public Stopwatch stopWatch { get; set; }
    }
}
