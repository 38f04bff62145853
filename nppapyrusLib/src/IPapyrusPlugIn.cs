/*
 * Declares the managed view of a dispatch-only COM document viewer control, whose members open
 * documents from files, URLs and memory, save, print, navigate pages, zoom, and handle form
 * fields, annotations, redaction, watermarks, signatures, bookmarks, text extraction and speech.
 * Because the interface is ComImport with InterfaceIsIDispatch, each call goes through
 * IDispatch::Invoke using the DispId on the member, so the order of members here has no effect and
 * each DispId must match the object's own table. Strings cross as BSTRs, and object parameters
 * marked Optional cross as VARIANTs that C# callers may leave out.
 */
namespace nppapyrusLib
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Papyrus Viewer
    /// </summary>
    [Guid("B45F1299-6136-4728-ACE8-F9DB0A741C0B")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    public interface IPapyrusPlugIn
    {
        
        #region Method
        
        /// <summary>
        /// src, changeRedactFontSizeFromAnnotName, unselectAllRedactItem(InAllPage),
        /// quanetoMainWindowsDebugTestFunction1/2 and enableTool come from the newer type library
        /// that 006 wraps; their DispIds are not known, so they carry none and are bound by name.
        /// </summary>
        string src { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [param: In(), MarshalAs(UnmanagedType.BStr)] set; }
        
        /// <summary>
        /// set font path
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        void setCMapDirPath([In()] [MarshalAs(UnmanagedType.BStr)] string p_path);
        
        /// <summary>
        /// check security handler
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        bool securityHandlerAvailable();
        
        /// <summary>
        ///  open with license
        ///  ip :  license's creator ip
        ///  path : ip + path = Full Path
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        bool openUrl([In()] [MarshalAs(UnmanagedType.BStr)] string p_ip, [In()] [MarshalAs(UnmanagedType.BStr)] string p_path, [In()] int p_port, [In()] [MarshalAs(UnmanagedType.BStr)] string p_jsonData, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object p_headerData);
        
        /// <summary>
        /// open a full path
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(5)]
        bool openFullUrl([In()] [MarshalAs(UnmanagedType.BStr)] string p_url);
        
        /// <summary>
        /// open with license memory
        /// ip :  license's creator ip
        /// path : ip + path = Full Path
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(6)]
        int openFullUrlWithMemory([In()] [MarshalAs(UnmanagedType.BStr)] string p_url, [In()] [MarshalAs(UnmanagedType.BStr)] string p_jsonData, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object p_headerData);
        
        /// <summary>
        /// open with license
        ///  ip :  license's creator ip
        ///  path : ip + path = Full Path
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(7)]
        bool openFullUrlWithFile([In()] [MarshalAs(UnmanagedType.BStr)] string p_url);
        
        /// <summary>
        /// open with license memory
        /// ip :  license's creator ip
        /// path : ip + path = Full Path
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(8)]
        bool openUrlWithMemory([In()] [MarshalAs(UnmanagedType.BStr)] string p_ip, [In()] [MarshalAs(UnmanagedType.BStr)] string p_path, [In()] int p_port);
        
        /// <summary>
        /// To open with license, use tobase64 the contents of the License
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(9)]
        void openUrlWithMemoryBase64([In()] [MarshalAs(UnmanagedType.BStr)] string p_ip, [In()] [MarshalAs(UnmanagedType.BStr)] string p_path, [In()] int p_port);
        
        /// <summary>
        ///  open with license
        ///    ip :  license's creator ip
        ///    path : ip + path = Full Path
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(10)]
        void openUrlBase64([In()] [MarshalAs(UnmanagedType.BStr)] string p_ip, [In()] [MarshalAs(UnmanagedType.BStr)] string p_path, [In()] int p_port);
        
        /// <summary>
        /// Open the file by specifying page and panel
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(11)]
        bool openFile([In()] [MarshalAs(UnmanagedType.BStr)] string p_fileName, [In()] bool p_newWindow, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object p_pageNumber);
        
        /// <summary>
        /// To open with dap, use tobase64 the contents of the dap
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(13)]
        void openDapMemory([In()] [MarshalAs(UnmanagedType.BStr)] string p_xmlData);
        
        /// <summary>
        /// Close document
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(14)]
        bool closeDoc();
        
        /// <summary>
        /// set subject name
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(15)]
        void setSubjectName([In()] [MarshalAs(UnmanagedType.BStr)] string p_subjectName);
        
        /// <summary>
        /// set snapshot save path
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(16)]
        void setSnapShotSavePath([In()] [MarshalAs(UnmanagedType.BStr)] string p_path);
        
        /// <summary>
        /// set centera save path
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(17)]
        void setCenteraStreamPath([In()] [MarshalAs(UnmanagedType.BStr)] string p_path);
        
        /// <summary>
        /// set tool mode
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(19)]
        void setTool([In()] int p_toolMode);
        
        /// <summary>
        /// get tool mode
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(20)]
        int getToolMode();
        
        /// <summary>
        /// Delete opened file by openFile
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(21)]
        bool deleteOpenedFile();
        
        /// <summary>
        /// open a file
        /// version 1.0.4 has following oCode parameter
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(22)]
        bool open([In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object p_pdfFilePath);
        
        /// <summary>
        /// save
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(23)]
        bool save();
        
        /// <summary>
        /// save as
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(24)]
        bool saveAs();
        
        /// <summary>
        /// save as file
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(25)]
        bool saveAsFile([In()] [MarshalAs(UnmanagedType.BStr)] string p_fileName);
        
        /// <summary>
        /// save as file with annotations
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(26)]
        bool saveAsWithAnnot([In()] [MarshalAs(UnmanagedType.BStr)] string p_fileName);
        
        /// <summary>
        /// save as decrypted pdf
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(27)]
        bool saveAsDecryptedPdfFile([In()] [MarshalAs(UnmanagedType.BStr)] string p_filePath);
        
        /// <summary>
        /// make a copy as
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(28)]
        bool makeCopyAs();
        
        /// <summary>
        /// print
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(29)]
        int print();
        
        /// <summary>
        /// print current page
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(30)]
        int printCurrentPage();
        
        /// <summary>
        /// print
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(31)]
        int printToPrinterName([In()] [MarshalAs(UnmanagedType.BStr)] string p_printerName, [In()] [MarshalAs(UnmanagedType.BStr)] string p_pageList, [In()] int p_copyCount, [In()] bool p_hideAnnots);
        
        /// <summary>
        /// zoom in
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(32)]
        void zoomIn();
        
        /// <summary>
        /// zoom out
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(33)]
        void zoomOut();
        
        /// <summary>
        /// enable tool bar
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(34)]
        bool enableToolbar([In()] bool p_en);
        
        /// <summary>
        /// enable document view
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(35)]
        bool enableDockWidget([In()] bool p_en);
        
        /// <summary>
        /// set panel width
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(36)]
        void setPanelWidth([In()] int p_width);
        
        /// <summary>
        /// zoom action full size
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(37)]
        void fitActualSize();
        
        /// <summary>
        /// zoom action width
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(38)]
        void fitWidth();
        
        /// <summary>
        /// zoom action height
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(39)]
        void fitHeight();
        
        /// <summary>
        /// zoom action full page
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(40)]
        void fitWidthHeight();
        
        /// <summary>
        /// set zoom value
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(41)]
        void setZoomValue([In()] int p_d);
        
        /// <summary>
        /// get zoom value
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(42)]
        int zoomValue();
        
        /// <summary>
        /// page count
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(43)]
        int pageCount();
        
        /// <summary>
        /// get current page
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(44)]
        int currentPage();
        
        /// <summary>
        /// go to first page
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(45)]
        bool goToFirstPage();
        
        /// <summary>
        /// go to previous page
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(46)]
        bool goToPreviousPage();
        
        /// <summary>
        /// go to next page
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(47)]
        bool goToNextPage();
        
        /// <summary>
        /// go to last page
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(48)]
        bool goToLastPage();
        
        /// <summary>
        /// go to last scroll position
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(49)]
        bool goToLastScroll();
        
        /// <summary>
        /// change display mode
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(50)]
        void changeDisplayMode([In()] int p_mode);
        
        /// <summary>
        /// get display mode(single page)
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(51)]
        int viewMode();
        
        /// <summary>
        /// show sign validation dialog(only for pki signature)
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(52)]
        void showSignValidationDialog([In()] bool p_show);
        
        /// <summary>
        /// validate signatures at start up(only for pki signature)
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(53)]
        void validateSignsAtStartUp([In()] bool p_enable);
        
        /// <summary>
        /// save as util can upload file
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(54)]
        bool saveUtil([In()] [MarshalAs(UnmanagedType.BStr)] string p_ip, [In()] [MarshalAs(UnmanagedType.BStr)] string p_path, [In()] int p_port, [In()] [MarshalAs(UnmanagedType.BStr)] string p_localpath, [In()] [MarshalAs(UnmanagedType.BStr)] string p_localfilename);
        
        /// <summary>
        /// flatten form fields
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(55)]
        int flattenFormFields([In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object p_includeButton);
        
        /// <summary>
        /// select widget
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(56)]
        void widgetComboBoxValueChanged([In()] int p_type);
        
        /// <summary>
        /// set form fields
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(57)]
        void widgetValueChanged([In()] [MarshalAs(UnmanagedType.BStr)] string p_fieldName, [In()] [MarshalAs(UnmanagedType.BStr)] string p_fieldValue, [In()] int p_pageNo);
        
        /// <summary>
        /// stop slide show
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(58)]
        void endSlideShow();
        
        /// <summary>
        /// Generates BMPs for all pages
        /// resolution is 1~4.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(59)]
        int renderPageToBmp([In()] [MarshalAs(UnmanagedType.BStr)] string p_bmpPath, [In()] int p_pageIdx, [In()] int p_resolution);
        
        /// <summary>
        /// extract file tag from page
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(60)]
        int extractFileTag([In()] [MarshalAs(UnmanagedType.BStr)] string p_fileTagPath, [In()] int p_pageIdx);
        
        /// <summary>
        /// read text at specific page
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(62)]
        bool readPageText([In()] int p_pageNo);
        
        /// <summary>
        /// Send the file via post
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(63)]
        bool bSendFileViaHttp([In()] [MarshalAs(UnmanagedType.BStr)] string p_localFilePath, [In()] [MarshalAs(UnmanagedType.BStr)] string p_serverUrl, [In()] int p_port, [In()] [MarshalAs(UnmanagedType.BStr)] string p_remotePath);
        
        /// <summary>
        /// Send the file via post
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(64)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string sendFileViaHttp([In()] [MarshalAs(UnmanagedType.BStr)] string p_localFilePath, [In()] [MarshalAs(UnmanagedType.BStr)] string p_serverUrl, [In()] int p_port, [In()] [MarshalAs(UnmanagedType.BStr)] string p_remotePath);
        
        /// <summary>
        /// Send the current open file via post
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(65)]
        bool bSendCurFileViaHttp([In()] [MarshalAs(UnmanagedType.BStr)] string p_serverUrl, [In()] int p_port, [In()] [MarshalAs(UnmanagedType.BStr)] string p_remotePath);
        
        /// <summary>
        /// Send the current open file via post
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(66)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string sendCurFileViaHttp([In()] [MarshalAs(UnmanagedType.BStr)] string p_serverUrl, [In()] int p_port, [In()] [MarshalAs(UnmanagedType.BStr)] string p_remotePath);
        
        /// <summary>
        /// set appearance with image
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(67)]
        bool setAppearanceWithImage([In()] [MarshalAs(UnmanagedType.BStr)] string p_srcFilePath, [In()] [MarshalAs(UnmanagedType.BStr)] string p_dstFilePath, [In()] [MarshalAs(UnmanagedType.BStr)] string p_imageFilePath, [In()] [MarshalAs(UnmanagedType.BStr)] string p_fieldName, [In()] int p_pageNo);
        
        /// <summary>
        /// set image to image field
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(68)]
        bool setImageToImageField([In()] [MarshalAs(UnmanagedType.BStr)] string p_imageFieldName, [In()] [MarshalAs(UnmanagedType.BStr)] string p_imageFilePath);
        
        /// <summary>
        /// show toolbar
        /// group id :  -65535 ~  65535
        /// show all toolbar :  excute showToolbar(true)
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(69)]
        bool showToolbar([In()] bool p_show, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object p_toolbarGroupID);
        
        /// <summary>
        /// show toolbar button
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(70)]
        bool showToolbarButton([In()] bool p_show, [In()] int p_buttonID);
        
        /// <summary>
        /// Writes page images for the pages named in p_pageRanges to p_targetPath, and reports
        /// success through the returned bool. The range travels as one BSTR rather than as numbers,
        /// so its syntax is parsed and checked by the control, not by this declaration. The
        /// interface has no managed validation step, and a malformed range shows up only as a false
        /// result or a COM error from Invoke. extractPDFFromPage below takes the same two strings
        /// in the same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(71)]
        bool extractJpegFromPage([In()] [MarshalAs(UnmanagedType.BStr)] string p_pageRanges, [In()] [MarshalAs(UnmanagedType.BStr)] string p_targetPath);
        
        /// <summary>
        /// Unlike the range-string extractors on either side, this one picks a single page by an
        /// integer and bounds the output with p_maxWidth and p_maxHeight. The page argument is
        /// named p_pageIndex here, while other members take p_pageNo, p_pageNum or p_pageNumber.
        /// The declaration does not fix whether counting starts at zero or one, so confirm the base
        /// with one call before mixing this with the page-number members. The bool result is the
        /// only status that comes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(72)]
        bool extractThumbnailFromPage([In()] int p_pageIndex, [In()] [MarshalAs(UnmanagedType.BStr)] string p_targetPath, [In()] int p_maxWidth, [In()] int p_maxHeight);
        
        /// <summary>
        /// Shares its argument shape with extractJpegFromPage above: a page-range BSTR followed by
        /// a target path, with a bool result. Like that member, it takes no source path, so it
        /// works on the document the control already holds. pdfPageExtraction further down does a
        /// file-to-file extraction instead, and its argument order is source, range, then
        /// destination. When switching between the two, the arguments must be reordered, not just
        /// renamed.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(73)]
        bool extractPDFFromPage([In()] [MarshalAs(UnmanagedType.BStr)] string p_pageRanges, [In()] [MarshalAs(UnmanagedType.BStr)] string p_targetPath);
        
        /// <summary>
        /// annot center on
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(74)]
        void annotCenterOn([In()] [MarshalAs(UnmanagedType.BStr)] string p_annotName);
        
        /// <summary>
        /// Takes no arguments and returns nothing, so it acts only on state the control already
        /// holds, and the caller gets no value that says whether anything changed. Because the
        /// interface is late bound, a failure inside the control can surface only as a COM
        /// exception raised from Invoke, not as a return code. It sits next to annotCenterOn, which
        /// is the annotation member that takes an annotation name.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(75)]
        void floatAnnotPropToolbar();
        
        /// <summary>
        /// set save time for auto redact : default 10sec
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(76)]
        void setAutoSaveTimeForRedactAnnotInfo([In()] int p_msec);
        
        /// <summary>
        /// get window user temp folder path
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(77)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string windowsTempFolderPath();
        
        /// <summary>
        /// handle when document scroll down to the end(once at one document)
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(78)]
        void handleScrolledDownToTheEnd();
        
        /// <summary>
        /// handle when document scroll up to the start(once at one document)
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(79)]
        void handleScrolledUpToTheStart();
        
        /// <summary>
        /// enable bookmark/thumnail dock toogle button 
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(80)]
        void enableBookMark([In()] bool p_en);
        
        /// <summary>
        /// enable bookmark/thumnail dock toogle button 
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(81)]
        void enableThumbnail([In()] bool p_en);
        
        // load pdf file no module 모듈 명시안함
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(82)]
        bool loadPdfFile([In()] [MarshalAs(UnmanagedType.BStr)] string p_fileName);
        
        /// <summary>
        /// load encrypted pdf file(load decrypted document)
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(83)]
        bool loadEncryptedPdfFile([In()] [MarshalAs(UnmanagedType.BStr)] string p_pdfFilePath, [In()] [MarshalAs(UnmanagedType.BStr)] string p_password);
        
        /// <summary>
        /// set black making is end
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(84)]
        void blackMarkingisEnd();
        
        /// <summary>
        /// Picks a scanner device by the integer p_type and reports success as a bool. The meaning
        /// of each value is defined inside the control and is not described here. scanStart below
        /// takes no device argument, so any device choice has to be made beforehand through state
        /// the control keeps. This is the only member in the interface that takes a scanner type.
        /// Check the bool before scanning.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(85)]
        bool loadScannerDevice([In()] int p_type);
        
        /// <summary>
        /// Starts a scan and returns its result as a BSTR, with p_isOcr switching text recognition.
        /// p_timeout is an optional VARIANT. When a C# caller leaves it out, the compiler passes
        /// Type.Missing, which the interop marshaler sends as the COM "parameter not found" error
        /// value, so the control chooses the default. The unit of the timeout is not fixed by the
        /// declaration, so pass a plain integer only after checking what the control expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(86)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string scanStart([In()] bool p_isOcr, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object p_timeout);
        
        /// <summary>
        /// check required fields
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(87)]
        bool checkRequiredFields();
        
        /// <summary>
        /// get widget value by field name
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(88)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string widgetValue([In()] [MarshalAs(UnmanagedType.BStr)] string p_fieldName);
        
        /// <summary>
        /// set widget value by [field name]
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(89)]
        void setFormValue([In()] [MarshalAs(UnmanagedType.BStr)] string p_fieldName, [In()] [MarshalAs(UnmanagedType.BStr)] string p_fieldValue);
        
        /// <summary>
        /// set widget value by [page number in pdf file]  
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(90)]
        void setFormValueForPage([In()] [MarshalAs(UnmanagedType.BStr)] string p_fieldName, [In()] [MarshalAs(UnmanagedType.BStr)] string p_fieldValue, [In()] int p_pageNum);
        
        /// <summary>
        /// show form field
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(91)]
        void showFormField([In()] [MarshalAs(UnmanagedType.BStr)] string p_fieldName, [In()] bool p_show);
        
        /// <summary>
        /// '     * [1.0.1] set huglish
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(92)]
        void setImeKorean();
        
        /// <summary>
        /// get is required field
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(93)]
        bool setRequiredField([In()] [MarshalAs(UnmanagedType.BStr)] string p_fieldName, [In()] bool p_required);
        
        /// <summary>
        /// rotate clock wise all pages
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(94)]
        void rotateCW();
        
        /// <summary>
        /// rotate counter-clock wise all pages
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(95)]
        void rotateCCW();
        
        /// <summary>
        /// 2024-07-30 add convinence method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(96)]
        void rotateCW_1([In()] int p_page);
        
        /// <summary>
        /// 2024-07-30 add convinence method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(97)]
        void rotateCCW_1([In()] int p_page);
        
        /// <summary>
        /// rotate current page
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(98)]
        void rotatePage();
        
        /// <summary>
        /// add window watermark
        /// legacy convenient feature
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(99)]
        void addWatermark();
        
        /// <summary>
        /// enable print watermark
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(100)]
        void enablePrintWatermark([In()] bool p_en);
        
        /// <summary>
        /// add print watermark
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(101)]
        void addPrintWatermark([In()] [MarshalAs(UnmanagedType.BStr)] string p_text, [In()] [MarshalAs(UnmanagedType.BStr)] string p_fontName, [In()] int p_fontsize, [In()] int p_fontwidth, [In()] int p_alignment, [In()] double p_x, [In()] double p_y, [In()] double p_w, [In()] double p_h, [In()] int p_r, [In()] int p_g, [In()] int p_b, [In()] int p_opacity, [In()] int p_frompage, [In()] int p_topage);
        
        /// <summary>
        /// add text watermark
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(102)]
        void addTextWatermark([In()] [MarshalAs(UnmanagedType.BStr)] string p_text, [In()] [MarshalAs(UnmanagedType.BStr)] string p_fontName, [In()] int p_fontsize, [In()] int p_alignment, [In()] double p_marginX, [In()] double p_marginY, [In()] int p_opacity, [In()] bool p_allowView, [In()] bool p_allowPrint, [In()] int p_r, [In()] int p_g, [In()] int p_b, [In()] [MarshalAs(UnmanagedType.BStr)] string p_pageRange, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object p_border);
        
        /// <summary>
        /// add image watermark
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(103)]
        void addImageWatermark([In()] [MarshalAs(UnmanagedType.BStr)] string p_imagePath, [In()] int p_alignment, [In()] double p_marginX, [In()] double p_marginY, [In()] int p_imageRatio, [In()] int p_opacity, [In()] bool p_allowView, [In()] bool p_allowPrint, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object p_pageRange);
        
        /// <summary>
        /// for theader
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(105)]
        void emitSnapShotSaved([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string p_path);
        
        /// <summary>
        /// for theader
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(106)]
        void initLog();
        
        /// <summary>
        /// append a pdf file
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(107)]
        bool appendPdfFile([In()] [MarshalAs(UnmanagedType.BStr)] string p_filePath);
        
        /// <summary>
        /// attach file as file annotation
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(108)]
        int attachFileAsAnnotation([In()] [MarshalAs(UnmanagedType.BStr)] string p_filePath, [In()] int p_pageNo, [In()] double p_x, [In()] double p_y, [In()] [MarshalAs(UnmanagedType.BStr)] string p_title);
        
        /// <summary>
        /// flatten annotations
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(109)]
        int flattenAnnotations([In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object p_includePopup);
        
        /// <summary>
        /// find text
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(110)]
        void findText([In()] [MarshalAs(UnmanagedType.BStr)] string p_text);
        
        /// <summary>
        /// 2025-04-08 : goToPage
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(111)]
        void goToPage([In()] int p_pageNo);
        
        /// <summary>
        /// '     * 2025-04-08 : goToFirstArticle
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(112)]
        void goToFirstArticle();
        
        /// <summary>
        /// '     * 2025-04-08 : goToNextArticle
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(113)]
        void goToNextArticle();
        
        /// <summary>
        /// '     * 2025-04-08 : goToPrevArticle
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(114)]
        void goToPrevArticle();
        
        /// <summary>
        /// 2025-04-08 : undo single action
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(115)]
        void undo();
        
        /// <summary>
        /// 2025-04-08 : redo single action
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(116)]
        void redo();
        
        /// <summary>
        /// Writes XML data to the file at p_xmlPath and returns an int. The declaration does not
        /// say whether that int is a status code or a count, so callers should compare it against
        /// values they have observed rather than treat it as a bool. importXmlData below is the
        /// matching reader. The two redaction-specific members that follow use the same path-in,
        /// int-out shape for redaction annotations only.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(117)]
        int exportXmlData([In()] [MarshalAs(UnmanagedType.BStr)] string p_xmlPath);
        
        /// <summary>
        /// Reads XML back from p_xmlPath and returns an int in the same form as exportXmlData. A
        /// file written by exportXmlData is the natural input. The redaction pair below,
        /// exportRedactAnnotDataToXML and importRedactAnnotDataFromXML, has the same signature but
        /// separate DispIds. Calling the general pair does not stand in for the redaction pair, and
        /// the two pairs can be used side by side on one document.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(118)]
        int importXmlData([In()] [MarshalAs(UnmanagedType.BStr)] string p_xmlPath);
        
        /// <summary>
        /// # export redact annotation data to xml
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(119)]
        int exportRedactAnnotDataToXML([In()] [MarshalAs(UnmanagedType.BStr)] string p_xmlPath);
        
        /// <summary>
        /// import redact annotation data from xml
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(120)]
        int importRedactAnnotDataFromXML([In()] [MarshalAs(UnmanagedType.BStr)] string p_xmlPath);
        
        /// <summary>
        /// better not use expicitly
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(121)]
        void registerRedactIdentity([In()] [MarshalAs(UnmanagedType.BStr)] string p_originalData, [In()] [MarshalAs(UnmanagedType.BStr)] string p_identity);
        
        /// <summary>
        /// 2025-05-20 : Change identity without pop dialog(redaction only)
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(122)]
        void changeRedactIdentityFromAnnotName([In()] [MarshalAs(UnmanagedType.BStr)] string p_annotName, [In()] [MarshalAs(UnmanagedType.BStr)] string p_identity);
        
        /// <summary>
        /// Picks a redaction by annotation name, as changeRedactIdentityFromAnnotName above does,
        /// and sets its font size to p_fontsize. With no DispId, the call has to be resolved
        /// through IDispatch by member name. Renaming this method in C# therefore changes which
        /// member is looked up. An object that exposes no member of this name fails only when the
        /// call is made, with a COM error, not when the interface is cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void changeRedactFontSizeFromAnnotName([In()] [MarshalAs(UnmanagedType.BStr)] string p_annotName, [In()] int p_fontsize);
        
        /// <summary>
        /// '     * 2025-05-27 : Remove redact(redaction only)
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(123)]
        void removeRedactFromAnnotName([In()] [MarshalAs(UnmanagedType.BStr)] string p_annotName);
        
        /// <summary>
        /// '     * 2025-05-27 : Change target identity in every annotation(redaction only)
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(124)]
        void changeRedactIdentity([In()] [MarshalAs(UnmanagedType.BStr)] string p_src, [In()] [MarshalAs(UnmanagedType.BStr)] string p_dst);
        
        /// <summary>
        /// '     * 2025-06-03 : fixed size for main window
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(125)]
        void fixedSizeForMainWindow([In()] int p_width, [In()] int p_height);
        
        /// <summary>
        /// 2025-08-18 : execute java script
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(126)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string executeJavaScript([In()] [MarshalAs(UnmanagedType.BStr)] string p_script);
        
        /// <summary>
        /// 2025-08-25 : set page margin
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(127)]
        void setPageMargin([In()] double p_l, [In()] double p_t, [In()] double p_r, [In()] double p_b);
        
        /// <summary>
        /// Reports whether a document is currently open. Members such as save, saveAs, print and
        /// closeDoc take no file argument and so work on whatever the control currently holds.
        /// Testing this first lets a caller avoid sending those calls when nothing is loaded. It
        /// also gives loadFileOnly, which returns nothing, a way to confirm that a load took
        /// effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(128)]
        bool isOpen();
        
        /// <summary>
        /// 지운다. 전체 annotation.
        /// p_annotType
        ///  Char = 1
        ///  Circle = 2
        ///  Line = 3
        ///  Freehand = 4
        ///  Rectangle = 5
        ///  Polygon = 6
        ///  Polyline = 7
        ///  Square = 8
        ///  Ink = 9
        ///  Highlight = 11
        ///  Squiggly = 12
        ///  StrikeOut = 13
        ///  Underline = 14
        ///  Stamp = 15
        ///  Caret = 16
        ///  Text = 18
        ///  FileAttachment = 19
        ///  Insert = 20
        ///  Strikethrough = 21
        ///  Popup = 22
        ///  Link = 23
        ///  Sound = 24
        ///  Movie = 25
        ///  Transparent = 26
        ///  Widget = 27
        ///  TyperWriterText = 28
        ///  IconBox = 29
        ///  Arrow = 30
        ///  CircleFilled = 31
        ///  RectangleFilled = 32
        ///  Measure = 33
        /// 2026-01-21
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(129)]
        int deleteAnnotation([In()] int p_annotType);
        
        /// <summary>
        /// 2026-01-21
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(130)]
        int deleteAnnotation_1([In()] [MarshalAs(UnmanagedType.BStr)] string p_annotName);
        
        /// <summary>
        /// Passes twenty arguments positionally through Invoke, so the C# order must match the
        /// control's order exactly. Swapping two ints such as p_startPage and p_endPage, or two
        /// doubles such as p_x and p_y, still compiles and marshals without complaint. Colour comes
        /// as separate p_r, p_g and p_b ints. Opacity here is a double, while addTextWatermark and
        /// addImageWatermark take it as an int. Pages are given as a start/end pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(131)]
        int addLetterWatermark([In()] [MarshalAs(UnmanagedType.BStr)] string p_text, [In()] bool p_bold, [In()] bool p_italic, [In()] double p_size, [In()] double p_x, [In()] double p_y, [In()] double p_spacing, [In()] double p_rotate, [In()] int p_r, [In()] int p_g, [In()] int p_b, [In()] double p_thickness, [In()] bool p_fill, [In()] double p_opacity, [In()] int p_startPage, [In()] int p_endPage, [In()] int p_alignment, [In()] bool p_allowView, [In()] bool p_allowPrint, [In()] bool p_hasBorder);
        
        /// <summary>
        /// Takes the same first fourteen arguments as addLetterWatermark, p_text through p_opacity,
        /// in the same order. After those come p_alignment and the view and print flags. Pages are
        /// given at the end as a single p_pageList string rather than a start/end pair, which
        /// allows non-contiguous pages, and there is no border flag. Since the shared prefix lines
        /// up, code can build both calls from one set of values and differ only in the tail.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(132)]
        int addLetterWatermarkPerPageRange([In()] [MarshalAs(UnmanagedType.BStr)] string p_text, [In()] bool p_bold, [In()] bool p_italic, [In()] double p_size, [In()] double p_x, [In()] double p_y, [In()] double p_spacing, [In()] double p_rotate, [In()] int p_r, [In()] int p_g, [In()] int p_b, [In()] double p_thickness, [In()] bool p_fill, [In()] double p_opacity, [In()] int p_alignment, [In()] bool p_allowView, [In()] bool p_allowPrint, [In()] [MarshalAs(UnmanagedType.BStr)] string p_pageList);
        
        /// <summary>
        /// 2026-02-12 annotation count
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(133)]
        int annotCount([In()] int p_annotType);
        
        /// <summary>
        /// show hide all annotations
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(134)]
        void showAnnotations([In()] bool p_show);
        
        /// <summary>
        /// '     * 2026-02-12 : highlightExistingFields.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(135)]
        void highlightExistingFields([In()] bool p_show);
        
        /// <summary>
        /// Selects a tool by p_mode and sets its colour, opacity and line thickness in one call,
        /// returning an int. setTool takes only the mode, and getToolMode reads the mode back, so
        /// after this call getToolMode is the way to see which mode is active. Opacity is a double
        /// here. Whether it runs from 0 to 1 or from 0 to 100 is not fixed by the declaration, so
        /// check it against the int opacity the watermark members use.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(136)]
        int setToolModeInit([In()] int p_mode, [In()] int p_r, [In()] int p_g, [In()] int p_b, [In()] double p_opacity, [In()] double p_lineThickness);
        
        /// <summary>
        /// 2026-02-12 setUniversalSetting
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(137)]
        void setProperty([In()] [MarshalAs(UnmanagedType.BStr)] string p_key, [In()] [MarshalAs(UnmanagedType.BStr)] string p_value);
        
        /// <summary>
        /// p_lock : true lock, false unlock, annots: 2127, -1 {all}
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(138)]
        int lockAnnots([In()] int p_annotType, [In()] bool p_lock);
        
        /// <summary>
        /// Places a signature at p_x, p_y on page p_pageNumber, with an image height of
        /// p_sigImageHeight, and returns a BSTR. iInsertSignature and insertSignatureField just
        /// below take the same four arguments in the same order and differ only in what they
        /// return. Code can switch among the three without reordering its arguments. The position
        /// is given as doubles while the height is an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(139)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string insertSignature([In()] double p_x, [In()] double p_y, [In()] int p_sigImageHeight, [In()] int p_pageNumber);
        
        /// <summary>
        /// newly added
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(140)]
        int iInsertSignature([In()] double p_x, [In()] double p_y, [In()] int p_sigImageHeight, [In()] int p_pageNumber);
        
        /// <summary>
        /// insertSignatureField
        /// return : unique name each time
        /// 2026-03-19 : from 1854
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(141)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string insertSignatureField([In()] double p_x, [In()] double p_y, [In()] int p_sigImageHeight, [In()] int p_pageNumber);
        
        /// <summary>
        /// base64 > file
        /// p_data : base64 data and image implies any format
        /// 2026-03-19 : from 1854
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(142)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string writeSignature([In()] [MarshalAs(UnmanagedType.BStr)] string p_data);
        
        /// <summary>
        /// 2026-03-19 : from 1854
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(143)]
        int insertSignatureAndUpload([In()] [MarshalAs(UnmanagedType.BStr)] string p_url, [In()] int p_port, [In()] [MarshalAs(UnmanagedType.BStr)] string p_remotePath, [In()] [MarshalAs(UnmanagedType.BStr)] string p_imagePathName, [In()] double p_x, [In()] double p_y, [In()] int p_imageHeight, [In()] int p_pageNumber);
        
        /// <summary>
        /// sync with UI button is hardcoded
        /// sign locally/serverside
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(144)]
        bool executeSignature([In()] [MarshalAs(UnmanagedType.BStr)] string p_signedFile);
        
        /// <summary>
        /// 2026-03-19 : set readability gamma ratio
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(145)]
        void setReadabilityGammaRatio([In()] int p_ratio);
        
        /// <summary>
        /// 2026-03-19 : document property
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(146)]
        void documentProperty();
        
        /// <summary>
        /// apply redactions
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(147)]
        int applyRedactions();
        
        /// <summary>
        /// 2026-03-19 : widgetCenterOn
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(148)]
        int widgetCenterOn([In()] [MarshalAs(UnmanagedType.BStr)] string p_fieldName, [In()] int p_pageNo);
        
        /// <summary>
        /// signHandler
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(149)]
        bool setSignatureHandler([In()] [MarshalAs(UnmanagedType.BStr)] string p_handlerFileName);
        
        /// <summary>
        /// show as explicitly for UI way
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(150)]
        void showExplicitly();
        
        /// <summary>
        /// 2026-03-19 : annotation deleted
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(151)]
        void emitAnnotDeletedSignal();
        
        /// <summary>
        /// 2026-03-19 : stamp inserted
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(152)]
        void emitStampInsertedSignal();
        
        /// <summary>
        /// Takes no argument and returns nothing, so the call itself gives no sign of whether
        /// teardown inside the control worked. It does not release the .NET runtime callable
        /// wrapper, because that is a separate step on the managed side, for example
        /// Marshal.ReleaseComObject or letting the wrapper be collected. Keep this call and the
        /// release of the wrapper as distinct steps. Make this call before releasing the wrapper,
        /// since afterwards no interface is left to call it on.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(153)]
        void uninitLibrary();
        
        /// <summary>
        /// Like the other emit members here, this is an ordinary method that the caller invokes on
        /// the control. It is not an event the control raises toward .NET, since this interface is
        /// not declared as an event source. p_eventType is an optional VARIANT. When it is omitted
        /// from C#, Type.Missing is sent as the COM "parameter not found" value, and the control
        /// decides what an absent event type means.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(154)]
        void emitTabFocusOutSignal([In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object p_eventType);
        
        /// <summary>
        /// Returns the control's version as a BSTR. The format of the string is set by the control.
        /// Code that only needs to know whether it is talking to a given version can use isVersion
        /// below. That way the comparison happens inside the control and the caller does not parse
        /// this string itself. Logging this value is a simple way to record which control a session
        /// actually bound to.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(155)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string currentVersion();
        
        /// <summary>
        /// Hands p_ver to the control and gets back a bool from a comparison made inside the
        /// control. Whether it matches exactly or accepts any equal-or-newer version is not visible
        /// from the declaration. Members without a DispId, such as
        /// changeRedactFontSizeFromAnnotName, are bound by name and fail at call time on an object
        /// that lacks them. A caller can use this check to decide whether to attempt those calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(156)]
        bool isVersion([In()] [MarshalAs(UnmanagedType.BStr)] string p_ver);
        
        /// <summary>
        /// Reads p_orgPath and writes p_dstPath, so it works file to file rather than on the open
        /// document. The certificate path, its password and the server URL go along as BSTRs. The
        /// seven trailing ints are, in order, page, alignment, x, y, p_timezoneIScd, policy and
        /// stamp type. Here x and y are ints, while the signature and watermark members take their
        /// position as doubles, so fractional coordinates are truncated by the caller's cast before
        /// the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(157)]
        int insertTimeStampToken([In()] [MarshalAs(UnmanagedType.BStr)] string p_orgPath, [In()] [MarshalAs(UnmanagedType.BStr)] string p_dstPath, [In()] [MarshalAs(UnmanagedType.BStr)] string p_certPath, [In()] [MarshalAs(UnmanagedType.BStr)] string p_certPassword, [In()] [MarshalAs(UnmanagedType.BStr)] string p_serverUrl, [In()] int p_page, [In()] int p_alignment, [In()] int p_x, [In()] int p_y, [In()] int p_timezoneIScd, [In()] int p_policy, [In()] int p_stampType);
        
        /// <summary>
        /// All source paths travel in the single BSTR p_srcPathList, so the separator between them
        /// is defined by the control and not here. The merged result is written to p_dstPath, and
        /// an int comes back. The trailing bool flag is passed through unchanged. pdfPageExtraction
        /// below takes a flag with the same name in the same last position, so a caller that sets
        /// it for one usually passes it the same way to the other.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(158)]
        int mergePdfFile([In()] [MarshalAs(UnmanagedType.BStr)] string p_srcPathList, [In()] [MarshalAs(UnmanagedType.BStr)] string p_dstPath, [In()] bool p_useQuanetoSecureNum);
        
        /// <summary>
        /// Works file to file like mergePdfFile, with its arguments in the order source, page
        /// range, destination. This differs from extractPDFFromPage, which takes only range then
        /// target and has no source path. The page range is a BSTR whose syntax the control parses.
        /// The int result is in the same form as the other file-producing members here, and the
        /// trailing bool matches mergePdfFile.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(159)]
        int pdfPageExtraction([In()] [MarshalAs(UnmanagedType.BStr)] string p_srcPath, [In()] [MarshalAs(UnmanagedType.BStr)] string p_pageRange, [In()] [MarshalAs(UnmanagedType.BStr)] string p_dstPath, [In()] bool p_useQuanetoSecureNum);
        
        /// <summary>
        /// Starts with the same three strings as pdfPageExtraction: source, page range,
        /// destination. The image format is given as a string name, not an enum, so an unexpected
        /// name is caught only by the control. The final bool p_useMultiTif is passed through
        /// unchanged. This is one of three file-based members with DispIds 158 to 160, and all
        /// three return an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(160)]
        int convertPdfToImage([In()] [MarshalAs(UnmanagedType.BStr)] string p_srcPath, [In()] [MarshalAs(UnmanagedType.BStr)] string p_pageRange, [In()] [MarshalAs(UnmanagedType.BStr)] string p_dstPath, [In()] [MarshalAs(UnmanagedType.BStr)] string p_imageFormat, [In()] bool p_useMultiTif);
        
        /// <summary>
        /// Addresses a form field by name plus page number, the same pair that widgetCenterOn
        /// takes, and returns an int. Because widgetValue and setFormValue take only a field name
        /// while this member and setFormValueForPage also take a page, the page argument is what
        /// lets a caller aim at one page. Whether the page counts from zero or one follows the rest
        /// of the p_pageNo members.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(161)]
        int setWidgetFocus([In()] [MarshalAs(UnmanagedType.BStr)] string p_fieldName, [In()] int p_pageNo);
        
        /// <summary>
        /// Removes form fields named in p_fieldName and returns an int. The separator string
        /// p_delimeter is passed beside the name. When several names are joined into p_fieldName,
        /// the same separator has to be given here for the control to split them the same way. A
        /// name that itself contains the separator would be split by that rule as well, so choose a
        /// separator that cannot occur in field names.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(162)]
        int deleteAcroform([In()] [MarshalAs(UnmanagedType.BStr)] string p_fieldName, [In()] [MarshalAs(UnmanagedType.BStr)] string p_delimeter);
        
        /// <summary>
        /// Takes no arguments and works on crop state the control already holds. setCropValue sets
        /// the four crop coordinates, enableCrop switches cropping, and isCrop reads whether it is
        /// on. This call adds nothing the caller passes in, so any values it uses must come from
        /// those members or from the control's own defaults. Nothing comes back to confirm the
        /// result.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(163)]
        void cropSetting();
        
        /// <summary>
        /// 2026-03-19 : highlight specific text
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(164)]
        bool highlightText([In()] int p_pageNum, [In()] [MarshalAs(UnmanagedType.BStr)] string p_text);
        
        /// <summary>
        /// 2026-03-19 : count word in each page
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(165)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string countWordInEachPage([In()] [MarshalAs(UnmanagedType.BStr)] string p_pdfFilePath, [In()] [MarshalAs(UnmanagedType.BStr)] string p_text);
        
        /// <summary>
        /// 2026-03-19 : createCustomToolbar by ids
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(166)]
        int createCustomToolbar([In()] [MarshalAs(UnmanagedType.BStr)] string p_buttonIDs);
        
        /// <summary>
        /// 2026-03-19 : createCustomToolbar by ids and title
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(167)]
        int createCustomToolbarWithName([In()] [MarshalAs(UnmanagedType.BStr)] string p_buttonIDs, [In()] [MarshalAs(UnmanagedType.BStr)] string p_titleNm);
        
        /// <summary>
        /// 2026-03-19 : setZoomFitMargin
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(168)]
        void setZoomFitMergin([In()] int p_zoomFitMergin);
        
        /// <summary>
        /// 2026-03-19 : setBackgroundColor
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(169)]
        void setBackgroundColor([In()] int p_red, [In()] int p_green, [In()] int p_blue);
        
        /// <summary>
        /// 2026-03-19 : initFitState by type
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(170)]
        void initFitState([In()] int p_fitState);
        
        /// <summary>
        /// 2026-03-19 : setPageMaskLevel
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(171)]
        void setPageMaskLevel([In()] int p_val);
        
        /// <summary>
        /// 2026-03-19 : pageMaskLevel
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(172)]
        int pageMaskLevel();
        
        /// <summary>
        /// 2026-03-19 : exportBookmark
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(173)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string exportBookmarks([In()] [MarshalAs(UnmanagedType.BStr)] string p_xml, [In()] bool p_isFile, [In()] bool p_isBase64);
        
        /// <summary>
        /// 2026-03-19 : importBookmark
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(174)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string importBookmarks([In()] [MarshalAs(UnmanagedType.BStr)] string p_xml, [In()] bool p_isFile, [In()] bool p_isBase64);
        
        /// <summary>
        /// 2026-03-19 : showPageNavBtns
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(176)]
        void showPageNavBtns([In()] bool p_show);
        
        /// <summary>
        /// 2026-03-19 : showPanel
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(177)]
        bool showPanel([In()] [MarshalAs(UnmanagedType.BStr)] string p_strIndex, [In()] bool p_show);
        
        /// <summary>
        /// 2026-03-19 : setLocalCacheDir
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(178)]
        void setLocalCacheDir([In()] [MarshalAs(UnmanagedType.BStr)] string p_localCacheDir);
        
        /// <summary>
        /// 2026-03-19 : localCacheDir
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(179)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string localCacheDir();
        
        /// <summary>
        /// 2026-03-19 : exportXfdf
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(180)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string exportXfdf([In()] [MarshalAs(UnmanagedType.BStr)] string p_xfdf, [In()] bool p_isFile, [In()] bool p_isBase64);
        
        /// <summary>
        /// 2026-03-19 : importXfdf
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(181)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string importXfdf([In()] [MarshalAs(UnmanagedType.BStr)] string p_xfdf, [In()] bool p_isFile, [In()] bool p_isBase64);
        
        /// <summary>
        /// 2026-03-19 : annotDeletedEvent
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(182)]
        void annotDeletedEvent([In()] int p_t, [In()] [MarshalAs(UnmanagedType.BStr)] string p_annotName);
        
        /// <summary>
        /// 2026-03-19 : freeHighlightTool
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(183)]
        void freeHighlightTool();
        
        /// <summary>
        /// 동행명령 문서형식 : setNextOpenFilePath
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(184)]
        void setNextOpenFilePath([In()] [MarshalAs(UnmanagedType.BStr)] string p_filePath);
        
        /// <summary>
        /// 2026-03-19 : toggleBookmark
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(185)]
        void toggleBookmark();
        
        /// <summary>
        /// 2026-03-19 : addBookmark
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(186)]
        void addBookmark();
        
        /// <summary>
        /// 2026-03-19 : removeBookmark
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(187)]
        void removeBookmark();
        
        /// <summary>
        /// 2026-03-19 : togglePageMask
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(188)]
        void togglePageMask();
        
        /// <summary>
        /// 2026-03-19 : toggleLinkIcon
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(189)]
        void toggleLinkIcon();
        
        /// <summary>
        /// 2026-03-19 : setCrop
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(190)]
        void setCropValue([In()] double p__cropX0, [In()] double p__cropY0, [In()] double p__cropX1, [In()] double p__cropY1);
        
        /// <summary>
        /// 2026-03-19 : addLibraryPath
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(191)]
        void addLibraryPath([In()] [MarshalAs(UnmanagedType.BStr)] string p_path);
        
        /// <summary>
        /// 2026-03-19 : enableCrop
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(192)]
        void enableCrop([In()] bool p_enable);
        
        /// <summary>
        /// 2026-03-19 : isCrop
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(193)]
        bool isCrop();
        
        /// <summary>
        /// 2026-03-19 : setGammaLevel
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(194)]
        void setGammaLevel([In()] int p_gammaLevel);
        
        /// <summary>
        /// 2026-03-19 : gammaLevel
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(195)]
        int gammaLevel();
        
        /// <summary>
        /// newly added only for pdfium
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(196)]
        void setUnit([In()] int p_unit);
        
        /// <summary>
        /// newly added only for pdfium
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(197)]
        int unit();
        
        /// <summary>
        /// Switches full-screen view on or off through the bool argument. exitFullScreenMode below
        /// is a separate, argument-free member for leaving that mode. Code that enters full screen
        /// here can leave it either by passing false or by calling that member. Neither call
        /// returns a value, so the resulting view state can only be seen in the window.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(198)]
        void enableFullScreenView([In()] bool p_fullScreen);
        
        /// <summary>
        /// Leaves full-screen mode without taking or returning anything. It pairs with
        /// enableFullScreenView above, which can do the same when passed false. Having a
        /// no-argument form is convenient for toolbar or key handlers that have no flag to pass. As
        /// with the other void members, a failure inside the control can only come back as a COM
        /// exception from Invoke.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(199)]
        void exitFullScreenMode();
        
        /// <summary>
        /// Returns the text of the document as one BSTR. For a large document this becomes one
        /// large managed string, created in one piece on return. getTextForPage below returns one
        /// page at a time and adds layout and note options. Calling it per page spreads the cost
        /// and lets a caller stop early. readPageText and the speech members act on text inside the
        /// control and do not return it.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(200)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string fullText();
        
        /// <summary>
        /// Returns the text of the page at p_pageIndex as a BSTR. p_align and p_includeNote are
        /// plain flags passed through to the control. Like extractThumbnailFromPage, it names its
        /// page argument p_pageIndex, while most members use p_pageNo or p_pageNumber. Check the
        /// base with one known page before looping from zero or from one. Looping up to pageCount
        /// gives the bound for a full pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(201)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getTextForPage([In()] int p_pageIndex, [In()] bool p_align, [In()] bool p_includeNote);
        
        /// <summary>
        /// Takes no argument and has no counterpart that turns the support off or reports whether
        /// it is on. Calling it is a one-way switch as far as this interface shows. The speech
        /// members further down, such as readThisPage, readTextAt and setTtsMode, are the
        /// text-to-speech controls the interface declares. This member itself reads nothing aloud.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(202)]
        void enableAccessibilitySupport();
        
        /// <summary>
        /// Sets the file name the control proposes when a document opened in the dap form is saved.
        /// openDapMemory is the member here that loads that form, from base64 XML. Call this before
        /// the user reaches saveAs for the name to apply. The name passes as a BSTR, and any path
        /// or extension rules are the control's.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(203)]
        void setDefaultSaveAsFileNameForDap([In()] [MarshalAs(UnmanagedType.BStr)] string p_fileName);
        
        /// <summary>
        /// 2026-02-26 readThisPage
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(204)]
        void readThisPage();
        
        /// <summary>
        /// 2026-02-26 readTextAt(pageIndex, continued?)
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(205)]
        void readTextAt([In()] int p_pageIndex, [In()] bool p_continuous);
        
        /// <summary>
        /// 2026-02-26 readToTheEnd
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(206)]
        void readToTheEnd();
        
        /// <summary>
        /// 2026-02-26 speechPause
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(207)]
        void speechPause();
        
        /// <summary>
        /// 2026-02-26 speechResume
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(208)]
        void speechResume();
        
        /// <summary>
        /// 2026-02-26 speechStop
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(209)]
        void speechStop();
        
        /// <summary>
        /// Shows every annotation with no argument. showAnnotations takes a bool and covers both
        /// this and hideAllAnnots below, so there are two ways to set the same visibility. Mixing
        /// the two forms in one code path makes the final state depend on call order. It is clearer
        /// to keep to one of them.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(210)]
        void showAllAnnots();
        
        /// <summary>
        /// Hides every annotation. It is the counterpart of showAllAnnots and, like it, overlaps
        /// showAnnotations(false). Hiding affects the view only as far as the name shows. print's
        /// options come from printToPrinterName's p_hideAnnots flag, which is a separate argument,
        /// not this state.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(211)]
        void hideAllAnnots();
        
        /// <summary>
        /// Switches whether the toolbar can take keyboard focus. This is separate from
        /// enableToolbar, which switches the toolbar itself, and from showToolbar, which shows or
        /// hides it or one of its groups. Changing focus behaviour therefore needs this call even
        /// when the toolbar is already enabled and visible.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(212)]
        void enableToolbarFocus([In()] bool p_enable);
        
        /// <summary>
        /// Toggles the find toolbar. Each call flips the current state rather than setting it, so
        /// two calls return to where things started, and a caller that needs a known state has to
        /// track it. findText searches directly by a text argument and needs no toolbar.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(214)]
        void toggleFindToolBar();
        
        /// <summary>
        /// Invoked by the caller with three BSTRs: a name, a URL and a page. The page is a string
        /// here, while nearly every other page argument in the interface is an int, so convert the
        /// number before passing it. toggleLinkIcon is the member that switches link icons on and
        /// off.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(215)]
        void emitOnClickLinkIcon([In()] [MarshalAs(UnmanagedType.BStr)] string p_name, [In()] [MarshalAs(UnmanagedType.BStr)] string p_url, [In()] [MarshalAs(UnmanagedType.BStr)] string p_page);
        
        /// <summary>
        /// 2026-02-26 setTtsMode
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(216)]
        void setTtsMode([In()] bool p_flag);
        
        /// <summary>
        /// removeImage by path or widths
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(217)]
        void removeImageOnPDF([In()] [MarshalAs(UnmanagedType.BStr)] string p_path);
        
        /// <summary>
        /// save xobject images in folder
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(218)]
        void saveXObjectImagesInFolder([In()] [MarshalAs(UnmanagedType.BStr)] string p_folder);
        
        /// <summary>
        /// save xobject image by index
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(219)]
        void saveXObjectImage([In()] [MarshalAs(UnmanagedType.BStr)] string p_pdfPath, [In()] [MarshalAs(UnmanagedType.BStr)] string p_imagePath);
        
        /// <summary>
        /// 2026-03-24 erase target by criteria
        /// p_criteriaStr 마킹목록 p_targetStr 지우개
        /// 유형( text 0 highlight 1 image 2) 일련번호(1,2,3 or 1-3)   046v80(유형,일련번호,페이지)
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(227)]
        void eraseTargetByCriteria([In()] [MarshalAs(UnmanagedType.BStr)] string p_criteriaStr, [In()] [MarshalAs(UnmanagedType.BStr)] string p_targetStr);
        
        /// <summary>
        /// 2026-03-24 erase target by criteria
        /// p_criteriaStr 마킹목록 p_targetStr 지우개
        /// 유형( text 0 highlight 1 image 2) 일련번호(1,2,3 or 1-3)   046v80(유형,일련번호,페이지)
        /// 누적 카운트 사용 여부 (false:0개씩 카운팅, true:0,1,2개씩 카운팅)
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(228)]
        void eraseTargetByCriteria_1([In()] [MarshalAs(UnmanagedType.BStr)] string p_criteriaStr, [In()] [MarshalAs(UnmanagedType.BStr)] string p_targetStr, [In()] bool p_isCumulativeCount);
        
        /// <summary>
        /// Takes no argument. The criteria strings appear only in eraseTargetByCriteria and
        /// eraseTargetByCriteria_1, so whatever criteria it paints come from state the control
        /// keeps, not from this call. Calling it before any criteria have been given leaves the
        /// outcome to the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(229)]
        void paintCriteria();
        
        /// <summary>
        /// 2026-03-24 액션바용 스레드실행
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(233)]
        void toggleThumbnail([In()] bool p_visible);
        
        /// <summary>
        /// 2026-03-24 액션바용 스레드실행
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(234)]
        void customToolbarShowHide();
        
        /// <summary>
        /// 2026-03-24 액션바용 스레드실행
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(236)]
        void rotatePage_1();
        
        /// <summary>
        /// 2026-03-24 액션바용 스레드실행
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(237)]
        void close_dialog();
        
        /// <summary>
        /// 2026-03-30 : addTextWatermarkToFile
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(238)]
        int addTextWatermarkToFile([In()] [MarshalAs(UnmanagedType.BStr)] string p_pdfFile, [In()] [MarshalAs(UnmanagedType.BStr)] string p_text, [In()] [MarshalAs(UnmanagedType.BStr)] string p_fontName, [In()] int p_fontsize, [In()] int p_alignment, [In()] double p_marginX, [In()] double p_marginY, [In()] int p_opacity, [In()] bool p_allowView, [In()] bool p_allowPrint, [In()] int p_r, [In()] int p_g, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object p_b);
        
        /// <summary>
        /// 2026-03-30 : addImageWatermarkToFile
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(239)]
        int addImageWatermarkToFile([In()] [MarshalAs(UnmanagedType.BStr)] string p_pdfFile, [In()] [MarshalAs(UnmanagedType.BStr)] string p_imagePath, [In()] int p_alignment, [In()] double p_marginX, [In()] double p_marginY, [In()] int p_imageRatio, [In()] int p_opacity, [In()] bool p_allowView, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object p_allowPrint);
        
        /// <summary>
        /// 2026-03-30 : deleteBookmark
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(240)]
        void deleteBookmark([In()] [MarshalAs(UnmanagedType.BStr)] string p_bookmarkName);
        
        /// <summary>
        /// 2026-03-30 : centeraConnectionCheck
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(241)]
        bool centeraConnectionCheck([In()] [MarshalAs(UnmanagedType.BStr)] string p_centeraIP, [In()] [MarshalAs(UnmanagedType.BStr)] string p_clipID);
        
        /// <summary>
        /// Registers a custom action as a display text and an event name, both BSTRs.
        /// emitCustomAction below takes no argument, so it has to use actions already registered
        /// here. Add actions first, then emit.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(242)]
        void addCustomAction([In()] [MarshalAs(UnmanagedType.BStr)] string p_text, [In()] [MarshalAs(UnmanagedType.BStr)] string p_eventName);
        
        /// <summary>
        /// Takes no arguments, so it can only act on custom actions added earlier through
        /// addCustomAction. Calling it before any have been added gives the control nothing to
        /// emit.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(243)]
        void emitCustomAction();
        
        /// <summary>
        /// Clears the redaction selection on every page. unselectAllRedactItem below does the same
        /// for one page by p_pageNo. Like the other members without a DispId, it is looked up by
        /// name when called.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void unselectAllRedactItemInAllPage();
        
        /// <summary>
        /// Clears the redaction selection on the page p_pageNo only. Use
        /// unselectAllRedactItemInAllPage above to clear every page in one call instead of looping
        /// to pageCount. It has no DispId, so the name must match the control's member.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void unselectAllRedactItem([In()] int p_pageNo);
        
        /// <summary>
        /// Has no DispId and no arguments, and returns nothing. The call is resolved through
        /// IDispatch by this exact name, so it fails at call time on an object that does not expose
        /// the member.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void quanetoMainWindowsDebugTestFunction1();
        
        /// <summary>
        /// Same shape as quanetoMainWindowsDebugTestFunction1 above: no DispId, no arguments, no
        /// result. It is resolved by name at call time.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void quanetoMainWindowsDebugTestFunction2();
        
        /// <summary>
        /// Passes a single bool and is resolved by name, as it has no DispId. setTool and
        /// getToolMode choose and read the active tool by an int mode. This member takes only an
        /// on/off flag, with no mode argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void enableTool([In()] bool p_enable);
        
        /// <summary>
        /// 2026-03-31 : about
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(245)]
        void about();
        
        /// <summary>
        /// 2026-03-31 : searchopen
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(246)]
        void loadFromJetStream([In()] [MarshalAs(UnmanagedType.BStr)] string p_address, [In()] int p_port, [In()] [MarshalAs(UnmanagedType.BStr)] string p_fileName, [In()] [MarshalAs(UnmanagedType.BStr)] string p_password);
        
        /// <summary>
        /// Loads a file by name but returns nothing. loadPdfFile and openFile both return a bool,
        /// so after this call success has to be checked another way, for example with isOpen or
        /// pageCount. Use this member only where a silent load is enough.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(247)]
        void loadFileOnly([In()] [MarshalAs(UnmanagedType.BStr)] string p_fileName);
        
        /// <summary>
        /// A one-argument member beside openFile, which also takes p_newWindow and an optional page
        /// VARIANT and returns a bool. This one returns nothing and has its own DispId, so the two
        /// are distinct members to the control, not C# overloads. Check isOpen afterwards to
        /// confirm the file opened.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(248)]
        void openFile_1([In()] [MarshalAs(UnmanagedType.BStr)] string p_fileName);
        #endregion
    }
}
