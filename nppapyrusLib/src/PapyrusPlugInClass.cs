/*
 * Declares a managed wrapper for a COM control whose members take document paths, page numbers,
 * form field names, annotation names, watermark settings and server addresses. No member has a
 * managed body: each method, the src property and each event is extern with InternalCall, so the
 * runtime routes every call to the COM object. On the way, the runtime marshals strings as BSTRs,
 * bools as VARIANT_BOOLs and optional object parameters as VARIANTs. Events run the other way:
 * adding a handler hooks it to the control's event source, and the control then raises events back
 * into managed code. The class keeps no state of its own, so any state, and any order in which
 * calls must be made, belongs to the COM object.
 */
namespace nppapyrusLib
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	
	/// <summary>
	/// The Guid is the class ID the runtime uses to create the COM object when code calls new on
	/// this class. ComImport tells the runtime that the type lives in COM, which is why no member
	/// here has managed code. ClassInterfaceType.None stops the runtime from exposing an extra
	/// class interface, so callers reach the object only through the interfaces listed on the class
	/// line.
	/// </summary>
	[Guid("0F61E0A8-0B79-4849-ABBF-17411D129741")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport()]
	[ComSourceInterfaces("nppapyrusLib.IPapyrusPlugInEvents\0\0")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl | TypeLibTypeFlags.FAggregatable)]
	public class PapyrusPlugInClass : IPapyrusPlugIn, PapyrusPlugIn, IPapyrusPlugInEvents_Event
	{
		
		/// <summary>
		/// Both the getter and the setter cross to the COM object as BSTRs, so reading src returns
		/// whatever string the object reports, not a value cached on the managed side.
		/// </summary>
		public virtual extern string src { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [param: In(), MarshalAs(UnmanagedType.BStr)] set; }
		
		/// <summary>
		/// With DispId 2, a late-bound caller reaches this member through IDispatch::Invoke using
		/// member ID 2 instead of its name. The path goes in as a BSTR, and the void return gives
		/// the caller no sign of whether it was accepted.
		/// </summary>
		[DispId(2)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void setCMapDirPath([In(), MarshalAs(UnmanagedType.BStr)] string p_path);
		
		/// <summary>
		/// The object returns a VARIANT_BOOL, which the runtime turns into a managed bool; any
		/// nonzero value reads as true.
		/// </summary>
		[DispId(3)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool securityHandlerAvailable();
		
		/// <summary>
		/// Host, path and port go in as separate arguments, followed by a JSON payload string.
		/// p_headerData is an optional VARIANT: a caller may leave it out, and the runtime then
		/// passes a missing-parameter marker rather than null.
		/// </summary>
		[DispId(4)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool openUrl([In(), MarshalAs(UnmanagedType.BStr)] string p_ip, [In(), MarshalAs(UnmanagedType.BStr)] string p_path, [In()] int p_port, [In(), MarshalAs(UnmanagedType.BStr)] string p_jsonData, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object p_headerData);
		
		/// <summary>
		/// Takes the whole address as a single string, with no separate port, body or header
		/// arguments.
		/// </summary>
		[DispId(5)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool openFullUrl([In(), MarshalAs(UnmanagedType.BStr)] string p_url);
		
		/// <summary>
		/// Uses the same single-address form as openFullUrl but adds a JSON body and an optional
		/// header VARIANT. It returns an int rather than a bool, and the object defines what each
		/// int value means.
		/// </summary>
		[DispId(6)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int openFullUrlWithMemory([In(), MarshalAs(UnmanagedType.BStr)] string p_url, [In(), MarshalAs(UnmanagedType.BStr)] string p_jsonData, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object p_headerData);
		
		/// <summary>
		/// Takes only the full address, and the object reports the outcome as a bool.
		/// </summary>
		[DispId(7)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool openFullUrlWithFile([In(), MarshalAs(UnmanagedType.BStr)] string p_url);
		
		/// <summary>
		/// Takes host, path and port only. Unlike openUrl, it has no JSON body and no header
		/// VARIANT.
		/// </summary>
		[DispId(8)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool openUrlWithMemory([In(), MarshalAs(UnmanagedType.BStr)] string p_ip, [In(), MarshalAs(UnmanagedType.BStr)] string p_path, [In()] int p_port);
		
		/// <summary>
		/// Takes the same three arguments as openUrlWithMemory but is void, so the caller gets no
		/// success flag back from this call.
		/// </summary>
		[DispId(9)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void openUrlWithMemoryBase64([In(), MarshalAs(UnmanagedType.BStr)] string p_ip, [In(), MarshalAs(UnmanagedType.BStr)] string p_path, [In()] int p_port);
		
		/// <summary>
		/// Shares its argument list with openUrlWithMemoryBase64 but has its own DispId, 10 against
		/// 9. Which behaviour runs depends only on the name or ID the caller uses.
		/// </summary>
		[DispId(10)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void openUrlBase64([In(), MarshalAs(UnmanagedType.BStr)] string p_ip, [In(), MarshalAs(UnmanagedType.BStr)] string p_path, [In()] int p_port);
		
		/// <summary>
		/// p_newWindow crosses as a VARIANT_BOOL. p_pageNumber is an optional VARIANT, so a caller
		/// may pass an int, leave it out, or pass any value the runtime can wrap in a VARIANT.
		/// </summary>
		[DispId(11)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool openFile([In(), MarshalAs(UnmanagedType.BStr)] string p_fileName, [In()] bool p_newWindow, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object p_pageNumber);
		
		/// <summary>
		/// Takes XML text as a BSTR rather than a file path, and returns nothing.
		/// </summary>
		[DispId(13)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void openDapMemory([In(), MarshalAs(UnmanagedType.BStr)] string p_xmlData);
		
		/// <summary>
		/// Takes no arguments, so it acts on whatever document the object holds at the time of the
		/// call. The bool comes straight from the object.
		/// </summary>
		[DispId(14)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool closeDoc();
		
		/// <summary>
		/// Sends one string to the object and returns nothing.
		/// </summary>
		[DispId(15)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void setSubjectName([In(), MarshalAs(UnmanagedType.BStr)] string p_subjectName);
		
		/// <summary>
		/// The path goes in as a BSTR. Compare emitSnapShotSaved, which passes its path by
		/// reference so that the object can hand a string back.
		/// </summary>
		[DispId(16)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void setSnapShotSavePath([In(), MarshalAs(UnmanagedType.BStr)] string p_path);
		
		/// <summary>
		/// Another path setter with no return value; the string crosses as a BSTR.
		/// </summary>
		[DispId(17)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void setCenteraStreamPath([In(), MarshalAs(UnmanagedType.BStr)] string p_path);
		
		/// <summary>
		/// The mode is a plain int, so the compiler does not check its range; the object defines
		/// which numbers are valid.
		/// </summary>
		[DispId(19)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void setTool([In()] int p_toolMode);
		
		/// <summary>
		/// Returns an int straight from the object. Interpreting it relies on the same numbering
		/// the object uses for setTool.
		/// </summary>
		[DispId(20)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int getToolMode();
		
		/// <summary>
		/// The bool result is the object's own report; no check runs on the managed side.
		/// </summary>
		[DispId(21)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool deleteOpenedFile();
		
		/// <summary>
		/// The only parameter is an optional VARIANT. Calling open() with no argument makes the
		/// runtime pass a missing-parameter marker, which is a different call from passing null or
		/// an empty string.
		/// </summary>
		[DispId(22)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool open([In(), Optional(), MarshalAs(UnmanagedType.Struct)] object p_pdfFilePath);
		
		/// <summary>
		/// Takes no arguments, so the object decides which file and path are written.
		/// </summary>
		[DispId(23)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool save();
		
		/// <summary>
		/// Also takes no arguments. Compare saveAsFile, which receives the target name from the
		/// caller.
		/// </summary>
		[DispId(24)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool saveAs();
		
		/// <summary>
		/// The target file name crosses as a BSTR, and the object's bool result is returned
		/// unchanged.
		/// </summary>
		[DispId(25)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool saveAsFile([In(), MarshalAs(UnmanagedType.BStr)] string p_fileName);
		
		/// <summary>
		/// Same shape as saveAsFile under a separate DispId, 26 against 25.
		/// </summary>
		[DispId(26)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool saveAsWithAnnot([In(), MarshalAs(UnmanagedType.BStr)] string p_fileName);
		
		/// <summary>
		/// Takes a full file path rather than a name and returns the object's bool.
		/// </summary>
		[DispId(27)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool saveAsDecryptedPdfFile([In(), MarshalAs(UnmanagedType.BStr)] string p_filePath);
		
		/// <summary>
		/// Takes no arguments and returns a bool from the object.
		/// </summary>
		[DispId(28)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool makeCopyAs();
		
		/// <summary>
		/// Returns an int status rather than a bool. The object defines the status values.
		/// </summary>
		[DispId(29)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int print();
		
		/// <summary>
		/// Takes no page argument, so the page used is whichever one the object treats as current.
		/// </summary>
		[DispId(30)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int printCurrentPage();
		
		/// <summary>
		/// The pages go in as a string, not as numbers. p_copyCount is an int and p_hideAnnots
		/// crosses as a VARIANT_BOOL. The object returns an int status.
		/// </summary>
		[DispId(31)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int printToPrinterName([In(), MarshalAs(UnmanagedType.BStr)] string p_printerName, [In(), MarshalAs(UnmanagedType.BStr)] string p_pageList, [In()] int p_copyCount, [In()] bool p_hideAnnots);
		
		/// <summary>
		/// Takes no step size, so each call moves by whatever amount the object uses.
		/// </summary>
		[DispId(32)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void zoomIn();
		
		/// <summary>
		/// Counterpart of zoomIn; it likewise takes no argument and returns nothing.
		/// </summary>
		[DispId(33)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void zoomOut();
		
		/// <summary>
		/// Passes the flag as a VARIANT_BOOL and returns the object's bool.
		/// </summary>
		[DispId(34)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool enableToolbar([In()] bool p_en);
		
		/// <summary>
		/// Same bool-in, bool-out shape as enableToolbar under DispId 35.
		/// </summary>
		[DispId(35)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool enableDockWidget([In()] bool p_en);
		
		/// <summary>
		/// The width is a plain int; the object defines its unit.
		/// </summary>
		[DispId(36)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void setPanelWidth([In()] int p_width);
		
		/// <summary>
		/// None of the fit methods takes an argument. Each asks the object to apply its own fit
		/// rule.
		/// </summary>
		[DispId(37)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void fitActualSize();
		
		/// <summary>
		/// Takes no argument and returns nothing.
		/// </summary>
		[DispId(38)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void fitWidth();
		
		/// <summary>
		/// Takes no argument and returns nothing.
		/// </summary>
		[DispId(39)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void fitHeight();
		
		/// <summary>
		/// Takes no argument and returns nothing.
		/// </summary>
		[DispId(40)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void fitWidthHeight();
		
		/// <summary>
		/// The zoom is an int, so fractional zoom values cannot be passed through this member.
		/// </summary>
		[DispId(41)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void setZoomValue([In()] int p_d);
		
		/// <summary>
		/// Returns the object's zoom as an int, matching the int that setZoomValue accepts.
		/// </summary>
		[DispId(42)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int zoomValue();
		
		/// <summary>
		/// The count comes from the object. Nothing on the managed side caches it, so every call
		/// crosses into COM.
		/// </summary>
		[DispId(43)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int pageCount();
		
		/// <summary>
		/// Returns an int page number from the object. The object decides whether numbering starts
		/// at zero or one.
		/// </summary>
		[DispId(44)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int currentPage();
		
		/// <summary>
		/// Each of the four page-move methods returns a bool from the object.
		/// </summary>
		[DispId(45)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool goToFirstPage();
		
		/// <summary>
		/// Returns a bool from the object.
		/// </summary>
		[DispId(46)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool goToPreviousPage();
		
		/// <summary>
		/// Returns a bool from the object.
		/// </summary>
		[DispId(47)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool goToNextPage();
		
		/// <summary>
		/// Returns a bool from the object.
		/// </summary>
		[DispId(48)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool goToLastPage();
		
		/// <summary>
		/// Has its own DispId, 49, separate from goToLastPage's 48.
		/// </summary>
		[DispId(49)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool goToLastScroll();
		
		/// <summary>
		/// The mode is a plain int whose valid values are set by the object.
		/// </summary>
		[DispId(50)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void changeDisplayMode([In()] int p_mode);
		
		/// <summary>
		/// Returns an int straight from the object.
		/// </summary>
		[DispId(51)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int viewMode();
		
		/// <summary>
		/// Passes a single flag as a VARIANT_BOOL and returns nothing.
		/// </summary>
		[DispId(52)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void showSignValidationDialog([In()] bool p_show);
		
		/// <summary>
		/// Passes a single flag as a VARIANT_BOOL and returns nothing.
		/// </summary>
		[DispId(53)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void validateSignsAtStartUp([In()] bool p_enable);
		
		/// <summary>
		/// Takes five arguments: three for the remote side (host, path and int port) followed by a
		/// local directory and a local file name as separate strings.
		/// </summary>
		[DispId(54)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool saveUtil([In(), MarshalAs(UnmanagedType.BStr)] string p_ip, [In(), MarshalAs(UnmanagedType.BStr)] string p_path, [In()] int p_port, [In(), MarshalAs(UnmanagedType.BStr)] string p_localpath, [In(), MarshalAs(UnmanagedType.BStr)] string p_localfilename);
		
		/// <summary>
		/// p_includeButton is an optional VARIANT, so it can be omitted. The object returns an int
		/// result.
		/// </summary>
		[DispId(55)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int flattenFormFields([In(), Optional(), MarshalAs(UnmanagedType.Struct)] object p_includeButton);
		
		/// <summary>
		/// Takes an int and returns nothing.
		/// </summary>
		[DispId(56)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void widgetComboBoxValueChanged([In()] int p_type);
		
		/// <summary>
		/// Passes a field name, a field value and an int page number, in that order.
		/// </summary>
		[DispId(57)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void widgetValueChanged([In(), MarshalAs(UnmanagedType.BStr)] string p_fieldName, [In(), MarshalAs(UnmanagedType.BStr)] string p_fieldValue, [In()] int p_pageNo);
		
		/// <summary>
		/// Takes no arguments and returns nothing.
		/// </summary>
		[DispId(58)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void endSlideShow();
		
		/// <summary>
		/// Takes the output path, an int page index and an int resolution, and returns an int
		/// status.
		/// </summary>
		[DispId(59)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int renderPageToBmp([In(), MarshalAs(UnmanagedType.BStr)] string p_bmpPath, [In()] int p_pageIdx, [In()] int p_resolution);
		
		/// <summary>
		/// Takes a target path and an int page index, and returns an int status from the object.
		/// </summary>
		[DispId(60)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int extractFileTag([In(), MarshalAs(UnmanagedType.BStr)] string p_fileTagPath, [In()] int p_pageIdx);
		
		/// <summary>
		/// Returns a bool from the object and takes an int page number.
		/// </summary>
		[DispId(62)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool readPageText([In()] int p_pageNo);
		
		/// <summary>
		/// The b-prefixed variant returns a bool. sendFileViaHttp, which follows, takes the same
		/// four arguments and returns a BSTR instead.
		/// </summary>
		[DispId(63)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool bSendFileViaHttp([In(), MarshalAs(UnmanagedType.BStr)] string p_localFilePath, [In(), MarshalAs(UnmanagedType.BStr)] string p_serverUrl, [In()] int p_port, [In(), MarshalAs(UnmanagedType.BStr)] string p_remotePath);
		
		/// <summary>
		/// Takes the same arguments as bSendFileViaHttp, but the object's reply comes back as a
		/// string, which the runtime converts from a BSTR.
		/// </summary>
		[DispId(64)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string sendFileViaHttp([In(), MarshalAs(UnmanagedType.BStr)] string p_localFilePath, [In(), MarshalAs(UnmanagedType.BStr)] string p_serverUrl, [In()] int p_port, [In(), MarshalAs(UnmanagedType.BStr)] string p_remotePath);
		
		/// <summary>
		/// Like bSendFileViaHttp but without a local path argument, so the object chooses which
		/// file to send.
		/// </summary>
		[DispId(65)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool bSendCurFileViaHttp([In(), MarshalAs(UnmanagedType.BStr)] string p_serverUrl, [In()] int p_port, [In(), MarshalAs(UnmanagedType.BStr)] string p_remotePath);
		
		/// <summary>
		/// String-returning counterpart of bSendCurFileViaHttp, with the same three arguments.
		/// </summary>
		[DispId(66)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string sendCurFileViaHttp([In(), MarshalAs(UnmanagedType.BStr)] string p_serverUrl, [In()] int p_port, [In(), MarshalAs(UnmanagedType.BStr)] string p_remotePath);
		
		/// <summary>
		/// Takes source and destination paths as separate arguments, so the object can write to a
		/// different file from the one it reads. These are followed by an image path, a field name
		/// and an int page number.
		/// </summary>
		[DispId(67)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool setAppearanceWithImage([In(), MarshalAs(UnmanagedType.BStr)] string p_srcFilePath, [In(), MarshalAs(UnmanagedType.BStr)] string p_dstFilePath, [In(), MarshalAs(UnmanagedType.BStr)] string p_imageFilePath, [In(), MarshalAs(UnmanagedType.BStr)] string p_fieldName, [In()] int p_pageNo);
		
		/// <summary>
		/// Takes a field name and then an image path, both as BSTRs.
		/// </summary>
		[DispId(68)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool setImageToImageField([In(), MarshalAs(UnmanagedType.BStr)] string p_imageFieldName, [In(), MarshalAs(UnmanagedType.BStr)] string p_imageFilePath);
		
		/// <summary>
		/// The group ID is an optional VARIANT. Leaving it out sends a missing-parameter marker,
		/// and the object decides what that means.
		/// </summary>
		[DispId(69)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool showToolbar([In()] bool p_show, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object p_toolbarGroupID);
		
		/// <summary>
		/// The button is identified by an int rather than a name.
		/// </summary>
		[DispId(70)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool showToolbarButton([In()] bool p_show, [In()] int p_buttonID);
		
		/// <summary>
		/// The page ranges go in as a string, so their syntax is set by the object.
		/// </summary>
		[DispId(71)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool extractJpegFromPage([In(), MarshalAs(UnmanagedType.BStr)] string p_pageRanges, [In(), MarshalAs(UnmanagedType.BStr)] string p_targetPath);
		
		/// <summary>
		/// Takes an int page index, a target path and maximum width and height as ints.
		/// </summary>
		[DispId(72)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool extractThumbnailFromPage([In()] int p_pageIndex, [In(), MarshalAs(UnmanagedType.BStr)] string p_targetPath, [In()] int p_maxWidth, [In()] int p_maxHeight);
		
		/// <summary>
		/// Has the same page-range string and target path shape as extractJpegFromPage.
		/// </summary>
		[DispId(73)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool extractPDFFromPage([In(), MarshalAs(UnmanagedType.BStr)] string p_pageRanges, [In(), MarshalAs(UnmanagedType.BStr)] string p_targetPath);
		
		/// <summary>
		/// Identifies the annotation by name rather than by index.
		/// </summary>
		[DispId(74)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void annotCenterOn([In(), MarshalAs(UnmanagedType.BStr)] string p_annotName);
		
		/// <summary>
		/// Takes no arguments and returns nothing.
		/// </summary>
		[DispId(75)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void floatAnnotPropToolbar();
		
		/// <summary>
		/// The interval is an int named in milliseconds, so 1500 would mean one and a half seconds
		/// if the object follows that unit.
		/// </summary>
		[DispId(76)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void setAutoSaveTimeForRedactAnnotInfo([In()] int p_msec);
		
		/// <summary>
		/// The path comes back from the object as a BSTR and is converted to a managed string.
		/// </summary>
		[DispId(77)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string windowsTempFolderPath();
		
		/// <summary>
		/// Takes and returns nothing. Its name matches broadcastScrolledDownToTheEnd, but the shown
		/// code does not link the two.
		/// </summary>
		[DispId(78)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void handleScrolledDownToTheEnd();
		
		/// <summary>
		/// Takes and returns nothing.
		/// </summary>
		[DispId(79)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void handleScrolledUpToTheStart();
		
		/// <summary>
		/// Passes a single VARIANT_BOOL flag.
		/// </summary>
		[DispId(80)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void enableBookMark([In()] bool p_en);
		
		/// <summary>
		/// Passes a single VARIANT_BOOL flag.
		/// </summary>
		[DispId(81)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void enableThumbnail([In()] bool p_en);
		
		/// <summary>
		/// Takes a file name and returns the object's bool.
		/// </summary>
		[DispId(82)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool loadPdfFile([In(), MarshalAs(UnmanagedType.BStr)] string p_fileName);
		
		/// <summary>
		/// Takes the path and the password as two BSTRs. The password crosses the COM boundary as
		/// an ordinary string.
		/// </summary>
		[DispId(83)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool loadEncryptedPdfFile([In(), MarshalAs(UnmanagedType.BStr)] string p_pdfFilePath, [In(), MarshalAs(UnmanagedType.BStr)] string p_password);
		
		/// <summary>
		/// Takes and returns nothing.
		/// </summary>
		[DispId(84)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void blackMarkingisEnd();
		
		/// <summary>
		/// The device type is an int defined by the object.
		/// </summary>
		[DispId(85)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool loadScannerDevice([In()] int p_type);
		
		/// <summary>
		/// p_isOcr crosses as a VARIANT_BOOL and p_timeout is an optional VARIANT. The object's
		/// result returns as a string.
		/// </summary>
		[DispId(86)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string scanStart([In()] bool p_isOcr, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object p_timeout);
		
		/// <summary>
		/// Takes no arguments and returns a bool from the object.
		/// </summary>
		[DispId(87)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool checkRequiredFields();
		
		/// <summary>
		/// Looks a field up by name and returns its value as a string converted from a BSTR.
		/// </summary>
		[DispId(88)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string widgetValue([In(), MarshalAs(UnmanagedType.BStr)] string p_fieldName);
		
		/// <summary>
		/// Takes a name and a value, with no page argument. setFormValueForPage adds an int page
		/// number.
		/// </summary>
		[DispId(89)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void setFormValue([In(), MarshalAs(UnmanagedType.BStr)] string p_fieldName, [In(), MarshalAs(UnmanagedType.BStr)] string p_fieldValue);
		
		/// <summary>
		/// Identical to setFormValue except for the final int page number.
		/// </summary>
		[DispId(90)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void setFormValueForPage([In(), MarshalAs(UnmanagedType.BStr)] string p_fieldName, [In(), MarshalAs(UnmanagedType.BStr)] string p_fieldValue, [In()] int p_pageNum);
		
		/// <summary>
		/// Takes a field name and a VARIANT_BOOL visibility flag.
		/// </summary>
		[DispId(91)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void showFormField([In(), MarshalAs(UnmanagedType.BStr)] string p_fieldName, [In()] bool p_show);
		
		/// <summary>
		/// Takes and returns nothing.
		/// </summary>
		[DispId(92)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void setImeKorean();
		
		/// <summary>
		/// Takes a field name and a required flag, and returns the object's bool.
		/// </summary>
		[DispId(93)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool setRequiredField([In(), MarshalAs(UnmanagedType.BStr)] string p_fieldName, [In()] bool p_required);
		
		/// <summary>
		/// rotateCW and rotateCCW take no page argument. rotateCW_1 and rotateCCW_1 take an int
		/// page.
		/// </summary>
		[DispId(94)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void rotateCW();
		
		/// <summary>
		/// Takes no page argument.
		/// </summary>
		[DispId(95)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void rotateCCW();
		
		/// <summary>
		/// Has the same name stem as rotateCW but its own DispId, 96, and takes an int page number.
		/// </summary>
		[DispId(96)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void rotateCW_1([In()] int p_page);
		
		/// <summary>
		/// Page-taking variant of rotateCCW under DispId 97.
		/// </summary>
		[DispId(97)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void rotateCCW_1([In()] int p_page);
		
		/// <summary>
		/// Takes and returns nothing. rotatePage_1 has the same shape under DispId 236.
		/// </summary>
		[DispId(98)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void rotatePage();
		
		/// <summary>
		/// Takes no arguments; any watermark settings must come from the object's own state.
		/// </summary>
		[DispId(99)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void addWatermark();
		
		/// <summary>
		/// Passes a single VARIANT_BOOL flag.
		/// </summary>
		[DispId(100)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void enablePrintWatermark([In()] bool p_en);
		
		/// <summary>
		/// Takes fifteen positional arguments: text and font name as BSTRs; font size, font width
		/// and alignment as ints; the box as doubles x, y, w and h; colour as three ints; opacity
		/// as an int; and then first and last page as ints. Several neighbours share a type, so
		/// swapping two of them still compiles.
		/// </summary>
		[DispId(101)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void addPrintWatermark([In(), MarshalAs(UnmanagedType.BStr)] string p_text, [In(), MarshalAs(UnmanagedType.BStr)] string p_fontName, [In()] int p_fontsize, [In()] int p_fontwidth, [In()] int p_alignment, [In()] double p_x, [In()] double p_y, [In()] double p_w, [In()] double p_h, [In()] int p_r, [In()] int p_g, [In()] int p_b, [In()] int p_opacity, [In()] int p_frompage, [In()] int p_topage);
		
		/// <summary>
		/// Takes fourteen arguments. Opacity is an int here, whereas addLetterWatermark takes it as
		/// a double. The page range is a string, and p_border is an optional trailing VARIANT.
		/// </summary>
		[DispId(102)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void addTextWatermark([In(), MarshalAs(UnmanagedType.BStr)] string p_text, [In(), MarshalAs(UnmanagedType.BStr)] string p_fontName, [In()] int p_fontsize, [In()] int p_alignment, [In()] double p_marginX, [In()] double p_marginY, [In()] int p_opacity, [In()] bool p_allowView, [In()] bool p_allowPrint, [In()] int p_r, [In()] int p_g, [In()] int p_b, [In(), MarshalAs(UnmanagedType.BStr)] string p_pageRange, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object p_border);
		
		/// <summary>
		/// Takes nine arguments. Unlike addTextWatermark, the page range here is the optional
		/// VARIANT, so a caller may leave it out entirely.
		/// </summary>
		[DispId(103)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void addImageWatermark([In(), MarshalAs(UnmanagedType.BStr)] string p_imagePath, [In()] int p_alignment, [In()] double p_marginX, [In()] double p_marginY, [In()] int p_imageRatio, [In()] int p_opacity, [In()] bool p_allowView, [In()] bool p_allowPrint, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object p_pageRange);
		
		/// <summary>
		/// The path is passed by reference with both In and Out. The runtime sends the current
		/// string as a BSTR and writes whatever BSTR the object leaves back into the caller's
		/// variable.
		/// </summary>
		[DispId(105)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void emitSnapShotSaved([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string p_path);
		
		/// <summary>
		/// Takes and returns nothing.
		/// </summary>
		[DispId(106)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void initLog();
		
		/// <summary>
		/// Takes a file path and returns the object's bool.
		/// </summary>
		[DispId(107)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool appendPdfFile([In(), MarshalAs(UnmanagedType.BStr)] string p_filePath);
		
		/// <summary>
		/// Takes a file path, an int page number, double x and y coordinates and a title, and
		/// returns an int status.
		/// </summary>
		[DispId(108)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int attachFileAsAnnotation([In(), MarshalAs(UnmanagedType.BStr)] string p_filePath, [In()] int p_pageNo, [In()] double p_x, [In()] double p_y, [In(), MarshalAs(UnmanagedType.BStr)] string p_title);
		
		/// <summary>
		/// p_includePopup is an optional VARIANT. The shape matches flattenFormFields, which takes
		/// p_includeButton.
		/// </summary>
		[DispId(109)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int flattenAnnotations([In(), Optional(), MarshalAs(UnmanagedType.Struct)] object p_includePopup);
		
		/// <summary>
		/// Void, so the search result does not come back through this call.
		/// </summary>
		[DispId(110)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void findText([In(), MarshalAs(UnmanagedType.BStr)] string p_text);
		
		/// <summary>
		/// The page is an int, and the object decides whether numbering starts at zero or one.
		/// </summary>
		[DispId(111)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void goToPage([In()] int p_pageNo);
		
		/// <summary>
		/// The three article moves take no arguments and return nothing.
		/// </summary>
		[DispId(112)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void goToFirstArticle();
		
		/// <summary>
		/// Takes and returns nothing.
		/// </summary>
		[DispId(113)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void goToNextArticle();
		
		/// <summary>
		/// Takes and returns nothing.
		/// </summary>
		[DispId(114)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void goToPrevArticle();
		
		/// <summary>
		/// undo and redo take no arguments, so they act on the object's own history.
		/// </summary>
		[DispId(115)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void undo();
		
		/// <summary>
		/// Takes and returns nothing.
		/// </summary>
		[DispId(116)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void redo();
		
		/// <summary>
		/// Takes a file path and returns an int status.
		/// </summary>
		[DispId(117)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int exportXmlData([In(), MarshalAs(UnmanagedType.BStr)] string p_xmlPath);
		
		/// <summary>
		/// Takes a file path and returns an int status.
		/// </summary>
		[DispId(118)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int importXmlData([In(), MarshalAs(UnmanagedType.BStr)] string p_xmlPath);
		
		/// <summary>
		/// Takes a file path and returns an int status.
		/// </summary>
		[DispId(119)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int exportRedactAnnotDataToXML([In(), MarshalAs(UnmanagedType.BStr)] string p_xmlPath);
		
		/// <summary>
		/// Takes a file path and returns an int status.
		/// </summary>
		[DispId(120)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int importRedactAnnotDataFromXML([In(), MarshalAs(UnmanagedType.BStr)] string p_xmlPath);
		
		/// <summary>
		/// Both arguments are BSTRs: the data string first, then the identity string.
		/// </summary>
		[DispId(121)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void registerRedactIdentity([In(), MarshalAs(UnmanagedType.BStr)] string p_originalData, [In(), MarshalAs(UnmanagedType.BStr)] string p_identity);
		
		/// <summary>
		/// Identifies the item by annotation name; the new identity string comes second.
		/// </summary>
		[DispId(122)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void changeRedactIdentityFromAnnotName([In(), MarshalAs(UnmanagedType.BStr)] string p_annotName, [In(), MarshalAs(UnmanagedType.BStr)] string p_identity);
		
		/// <summary>
		/// Carries no DispId attribute, unlike its neighbours. Takes an annotation name and an int
		/// font size.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void changeRedactFontSizeFromAnnotName([In(), MarshalAs(UnmanagedType.BStr)] string p_annotName, [In()] int p_fontsize);
		
		/// <summary>
		/// Takes one annotation name and returns nothing.
		/// </summary>
		[DispId(123)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void removeRedactFromAnnotName([In(), MarshalAs(UnmanagedType.BStr)] string p_annotName);
		
		/// <summary>
		/// Both arguments are strings, passed in src-then-dst order.
		/// </summary>
		[DispId(124)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void changeRedactIdentity([In(), MarshalAs(UnmanagedType.BStr)] string p_src, [In(), MarshalAs(UnmanagedType.BStr)] string p_dst);
		
		/// <summary>
		/// Width and height are ints, given in that order.
		/// </summary>
		[DispId(125)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void fixedSizeForMainWindow([In()] int p_width, [In()] int p_height);
		
		/// <summary>
		/// The script goes in as a BSTR, and the object's result returns as a string.
		/// </summary>
		[DispId(126)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string executeJavaScript([In(), MarshalAs(UnmanagedType.BStr)] string p_script);
		
		/// <summary>
		/// Takes four doubles in left, top, right, bottom order.
		/// </summary>
		[DispId(127)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void setPageMargin([In()] double p_l, [In()] double p_t, [In()] double p_r, [In()] double p_b);
		
		/// <summary>
		/// Returns the object's bool; no managed flag tracks it.
		/// </summary>
		[DispId(128)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool isOpen();
		
		/// <summary>
		/// Selects by an int type. deleteAnnotation_1 selects by name under DispId 130.
		/// </summary>
		[DispId(129)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int deleteAnnotation([In()] int p_annotType);
		
		/// <summary>
		/// Has its own DispId; a caller picks this by-name form by using the _1 suffix.
		/// </summary>
		[DispId(130)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int deleteAnnotation_1([In(), MarshalAs(UnmanagedType.BStr)] string p_annotName);
		
		/// <summary>
		/// Takes twenty positional arguments, ending with three VARIANT_BOOL flags. Opacity, size,
		/// spacing, rotation and thickness are doubles, while colour, start page, end page and
		/// alignment are ints. Returns an int status.
		/// </summary>
		[DispId(131)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int addLetterWatermark([In(), MarshalAs(UnmanagedType.BStr)] string p_text, [In()] bool p_bold, [In()] bool p_italic, [In()] double p_size, [In()] double p_x, [In()] double p_y, [In()] double p_spacing, [In()] double p_rotate, [In()] int p_r, [In()] int p_g, [In()] int p_b, [In()] double p_thickness, [In()] bool p_fill, [In()] double p_opacity, [In()] int p_startPage, [In()] int p_endPage, [In()] int p_alignment, [In()] bool p_allowView, [In()] bool p_allowPrint, [In()] bool p_hasBorder);
		
		/// <summary>
		/// Takes eighteen arguments. Compared with addLetterWatermark, the start and end page ints
		/// and the border flag are replaced by a single page-list string.
		/// </summary>
		[DispId(132)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int addLetterWatermarkPerPageRange([In(), MarshalAs(UnmanagedType.BStr)] string p_text, [In()] bool p_bold, [In()] bool p_italic, [In()] double p_size, [In()] double p_x, [In()] double p_y, [In()] double p_spacing, [In()] double p_rotate, [In()] int p_r, [In()] int p_g, [In()] int p_b, [In()] double p_thickness, [In()] bool p_fill, [In()] double p_opacity, [In()] int p_alignment, [In()] bool p_allowView, [In()] bool p_allowPrint, [In(), MarshalAs(UnmanagedType.BStr)] string p_pageList);
		
		/// <summary>
		/// Takes an int type and returns an int count from the object.
		/// </summary>
		[DispId(133)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int annotCount([In()] int p_annotType);
		
		/// <summary>
		/// Passes a single VARIANT_BOOL flag.
		/// </summary>
		[DispId(134)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void showAnnotations([In()] bool p_show);
		
		/// <summary>
		/// Passes a single VARIANT_BOOL flag.
		/// </summary>
		[DispId(135)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void highlightExistingFields([In()] bool p_show);
		
		/// <summary>
		/// Takes an int mode, three int colour parts and then opacity and line thickness as
		/// doubles. Returns an int status.
		/// </summary>
		[DispId(136)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int setToolModeInit([In()] int p_mode, [In()] int p_r, [In()] int p_g, [In()] int p_b, [In()] double p_opacity, [In()] double p_lineThickness);
		
		/// <summary>
		/// Takes a string key and a string value and returns nothing, so the object's handling of
		/// unknown keys is not visible here.
		/// </summary>
		[DispId(137)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void setProperty([In(), MarshalAs(UnmanagedType.BStr)] string p_key, [In(), MarshalAs(UnmanagedType.BStr)] string p_value);
		
		/// <summary>
		/// Takes an int type and a lock flag, and returns an int.
		/// </summary>
		[DispId(138)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int lockAnnots([In()] int p_annotType, [In()] bool p_lock);
		
		/// <summary>
		/// x and y are doubles, while the image height and page number are ints. The result comes
		/// back as a string.
		/// </summary>
		[DispId(139)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string insertSignature([In()] double p_x, [In()] double p_y, [In()] int p_sigImageHeight, [In()] int p_pageNumber);
		
		/// <summary>
		/// Takes the same arguments as insertSignature but returns an int instead of a string.
		/// </summary>
		[DispId(140)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int iInsertSignature([In()] double p_x, [In()] double p_y, [In()] int p_sigImageHeight, [In()] int p_pageNumber);
		
		/// <summary>
		/// Takes the same argument shape as insertSignature and returns a string.
		/// </summary>
		[DispId(141)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string insertSignatureField([In()] double p_x, [In()] double p_y, [In()] int p_sigImageHeight, [In()] int p_pageNumber);
		
		/// <summary>
		/// Takes one data string and returns the object's string reply.
		/// </summary>
		[DispId(142)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string writeSignature([In(), MarshalAs(UnmanagedType.BStr)] string p_data);
		
		/// <summary>
		/// Takes eight arguments: the remote url, int port and remote path, then a local image
		/// path, double x and y, an int image height and an int page number.
		/// </summary>
		[DispId(143)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int insertSignatureAndUpload([In(), MarshalAs(UnmanagedType.BStr)] string p_url, [In()] int p_port, [In(), MarshalAs(UnmanagedType.BStr)] string p_remotePath, [In(), MarshalAs(UnmanagedType.BStr)] string p_imagePathName, [In()] double p_x, [In()] double p_y, [In()] int p_imageHeight, [In()] int p_pageNumber);
		
		/// <summary>
		/// Takes a file path and returns the object's bool.
		/// </summary>
		[DispId(144)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool executeSignature([In(), MarshalAs(UnmanagedType.BStr)] string p_signedFile);
		
		/// <summary>
		/// The ratio is an int.
		/// </summary>
		[DispId(145)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void setReadabilityGammaRatio([In()] int p_ratio);
		
		/// <summary>
		/// Takes and returns nothing.
		/// </summary>
		[DispId(146)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void documentProperty();
		
		/// <summary>
		/// Takes no arguments and returns an int status.
		/// </summary>
		[DispId(147)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int applyRedactions();
		
		/// <summary>
		/// Takes a field name and an int page number, and returns an int status.
		/// </summary>
		[DispId(148)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int widgetCenterOn([In(), MarshalAs(UnmanagedType.BStr)] string p_fieldName, [In()] int p_pageNo);
		
		/// <summary>
		/// Takes a file name string and returns the object's bool.
		/// </summary>
		[DispId(149)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool setSignatureHandler([In(), MarshalAs(UnmanagedType.BStr)] string p_handlerFileName);
		
		/// <summary>
		/// Takes and returns nothing.
		/// </summary>
		[DispId(150)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void showExplicitly();
		
		/// <summary>
		/// Takes no arguments. The annotDeleted event below shares a name stem, but this code does
		/// not connect the two.
		/// </summary>
		[DispId(151)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void emitAnnotDeletedSignal();
		
		/// <summary>
		/// Takes and returns nothing.
		/// </summary>
		[DispId(152)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void emitStampInsertedSignal();
		
		/// <summary>
		/// Takes and returns nothing. The object decides what later calls may do after it.
		/// </summary>
		[DispId(153)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void uninitLibrary();
		
		/// <summary>
		/// p_eventType is an optional VARIANT that may be left out.
		/// </summary>
		[DispId(154)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void emitTabFocusOutSignal([In(), Optional(), MarshalAs(UnmanagedType.Struct)] object p_eventType);
		
		/// <summary>
		/// Returns the object's string, converted from a BSTR.
		/// </summary>
		[DispId(155)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string currentVersion();
		
		/// <summary>
		/// Takes a string and returns the object's bool; the comparison runs inside the object.
		/// </summary>
		[DispId(156)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool isVersion([In(), MarshalAs(UnmanagedType.BStr)] string p_ver);
		
		/// <summary>
		/// Takes twelve arguments. Five are strings (source and destination paths, certificate
		/// path, certificate password and server url), followed by seven ints. x and y are ints
		/// here, unlike the double coordinates of insertSignature.
		/// </summary>
		[DispId(157)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int insertTimeStampToken([In(), MarshalAs(UnmanagedType.BStr)] string p_orgPath, [In(), MarshalAs(UnmanagedType.BStr)] string p_dstPath, [In(), MarshalAs(UnmanagedType.BStr)] string p_certPath, [In(), MarshalAs(UnmanagedType.BStr)] string p_certPassword, [In(), MarshalAs(UnmanagedType.BStr)] string p_serverUrl, [In()] int p_page, [In()] int p_alignment, [In()] int p_x, [In()] int p_y, [In()] int p_timezoneIScd, [In()] int p_policy, [In()] int p_stampType);
		
		/// <summary>
		/// Several source paths travel in one string, so the separator is set by the object. The
		/// final bool crosses as a VARIANT_BOOL.
		/// </summary>
		[DispId(158)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int mergePdfFile([In(), MarshalAs(UnmanagedType.BStr)] string p_srcPathList, [In(), MarshalAs(UnmanagedType.BStr)] string p_dstPath, [In()] bool p_useQuanetoSecureNum);
		
		/// <summary>
		/// Takes a source path, a page range string, a destination path and a final flag, and
		/// returns an int.
		/// </summary>
		[DispId(159)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int pdfPageExtraction([In(), MarshalAs(UnmanagedType.BStr)] string p_srcPath, [In(), MarshalAs(UnmanagedType.BStr)] string p_pageRange, [In(), MarshalAs(UnmanagedType.BStr)] string p_dstPath, [In()] bool p_useQuanetoSecureNum);
		
		/// <summary>
		/// The image format is a string rather than a number. p_useMultiTif is a VARIANT_BOOL.
		/// </summary>
		[DispId(160)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int convertPdfToImage([In(), MarshalAs(UnmanagedType.BStr)] string p_srcPath, [In(), MarshalAs(UnmanagedType.BStr)] string p_pageRange, [In(), MarshalAs(UnmanagedType.BStr)] string p_dstPath, [In(), MarshalAs(UnmanagedType.BStr)] string p_imageFormat, [In()] bool p_useMultiTif);
		
		/// <summary>
		/// Takes a field name and an int page number, and returns an int status.
		/// </summary>
		[DispId(161)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int setWidgetFocus([In(), MarshalAs(UnmanagedType.BStr)] string p_fieldName, [In()] int p_pageNo);
		
		/// <summary>
		/// p_delimeter is passed as its own string, so the object can split p_fieldName on it.
		/// </summary>
		[DispId(162)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int deleteAcroform([In(), MarshalAs(UnmanagedType.BStr)] string p_fieldName, [In(), MarshalAs(UnmanagedType.BStr)] string p_delimeter);
		
		/// <summary>
		/// Takes and returns nothing.
		/// </summary>
		[DispId(163)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void cropSetting();
		
		/// <summary>
		/// The page number comes first and the text second, the reverse of the name-then-page order
		/// used in setWidgetFocus.
		/// </summary>
		[DispId(164)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool highlightText([In()] int p_pageNum, [In(), MarshalAs(UnmanagedType.BStr)] string p_text);
		
		/// <summary>
		/// Takes a file path and the text to look for, and returns the per-page result as a single
		/// string.
		/// </summary>
		[DispId(165)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string countWordInEachPage([In(), MarshalAs(UnmanagedType.BStr)] string p_pdfFilePath, [In(), MarshalAs(UnmanagedType.BStr)] string p_text);
		
		/// <summary>
		/// The button IDs go in as one string rather than a list. Returns an int.
		/// </summary>
		[DispId(166)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int createCustomToolbar([In(), MarshalAs(UnmanagedType.BStr)] string p_buttonIDs);
		
		/// <summary>
		/// Takes the same ID string as createCustomToolbar plus a title string.
		/// </summary>
		[DispId(167)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int createCustomToolbarWithName([In(), MarshalAs(UnmanagedType.BStr)] string p_buttonIDs, [In(), MarshalAs(UnmanagedType.BStr)] string p_titleNm);
		
		/// <summary>
		/// Takes a single int.
		/// </summary>
		[DispId(168)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void setZoomFitMergin([In()] int p_zoomFitMergin);
		
		/// <summary>
		/// Takes the colour as three separate ints in red, green, blue order.
		/// </summary>
		[DispId(169)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void setBackgroundColor([In()] int p_red, [In()] int p_green, [In()] int p_blue);
		
		/// <summary>
		/// Takes a single int state.
		/// </summary>
		[DispId(170)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void initFitState([In()] int p_fitState);
		
		/// <summary>
		/// Takes a single int; pageMaskLevel reads an int back from the object.
		/// </summary>
		[DispId(171)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void setPageMaskLevel([In()] int p_val);
		
		/// <summary>
		/// Returns an int from the object.
		/// </summary>
		[DispId(172)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int pageMaskLevel();
		
		/// <summary>
		/// Takes a string plus two VARIANT_BOOL flags that say how to read the string. The object's
		/// reply comes back as a string.
		/// </summary>
		[DispId(173)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string exportBookmarks([In(), MarshalAs(UnmanagedType.BStr)] string p_xml, [In()] bool p_isFile, [In()] bool p_isBase64);
		
		/// <summary>
		/// Has the same three-argument shape as exportBookmarks.
		/// </summary>
		[DispId(174)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string importBookmarks([In(), MarshalAs(UnmanagedType.BStr)] string p_xml, [In()] bool p_isFile, [In()] bool p_isBase64);
		
		/// <summary>
		/// Passes a single VARIANT_BOOL flag.
		/// </summary>
		[DispId(176)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void showPageNavBtns([In()] bool p_show);
		
		/// <summary>
		/// The panel is chosen by a string, not an int. Returns the object's bool.
		/// </summary>
		[DispId(177)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool showPanel([In(), MarshalAs(UnmanagedType.BStr)] string p_strIndex, [In()] bool p_show);
		
		/// <summary>
		/// Sets a directory string; localCacheDir returns a string from the object.
		/// </summary>
		[DispId(178)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void setLocalCacheDir([In(), MarshalAs(UnmanagedType.BStr)] string p_localCacheDir);
		
		/// <summary>
		/// Returns the object's string.
		/// </summary>
		[DispId(179)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string localCacheDir();
		
		/// <summary>
		/// Has the same string-plus-two-flags shape as exportBookmarks.
		/// </summary>
		[DispId(180)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string exportXfdf([In(), MarshalAs(UnmanagedType.BStr)] string p_xfdf, [In()] bool p_isFile, [In()] bool p_isBase64);
		
		/// <summary>
		/// Has the same string-plus-two-flags shape as exportBookmarks.
		/// </summary>
		[DispId(181)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string importXfdf([In(), MarshalAs(UnmanagedType.BStr)] string p_xfdf, [In()] bool p_isFile, [In()] bool p_isBase64);
		
		/// <summary>
		/// Takes an int followed by an annotation name.
		/// </summary>
		[DispId(182)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void annotDeletedEvent([In()] int p_t, [In(), MarshalAs(UnmanagedType.BStr)] string p_annotName);
		
		/// <summary>
		/// Takes and returns nothing.
		/// </summary>
		[DispId(183)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void freeHighlightTool();
		
		/// <summary>
		/// Takes one path string and returns nothing.
		/// </summary>
		[DispId(184)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void setNextOpenFilePath([In(), MarshalAs(UnmanagedType.BStr)] string p_filePath);
		
		/// <summary>
		/// Toggle, add and remove take no arguments, so each acts on the object's current position.
		/// </summary>
		[DispId(185)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void toggleBookmark();
		
		/// <summary>
		/// Takes and returns nothing.
		/// </summary>
		[DispId(186)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void addBookmark();
		
		/// <summary>
		/// Takes and returns nothing.
		/// </summary>
		[DispId(187)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void removeBookmark();
		
		/// <summary>
		/// Takes and returns nothing.
		/// </summary>
		[DispId(188)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void togglePageMask();
		
		/// <summary>
		/// Takes and returns nothing.
		/// </summary>
		[DispId(189)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void toggleLinkIcon();
		
		/// <summary>
		/// Takes four doubles: the x0, y0 corner first, then x1, y1.
		/// </summary>
		[DispId(190)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void setCropValue([In()] double p__cropX0, [In()] double p__cropY0, [In()] double p__cropX1, [In()] double p__cropY1);
		
		/// <summary>
		/// Each call passes one path string and returns nothing.
		/// </summary>
		[DispId(191)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void addLibraryPath([In(), MarshalAs(UnmanagedType.BStr)] string p_path);
		
		/// <summary>
		/// Passes a single VARIANT_BOOL flag; isCrop reads a bool from the object.
		/// </summary>
		[DispId(192)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void enableCrop([In()] bool p_enable);
		
		/// <summary>
		/// Returns the object's bool.
		/// </summary>
		[DispId(193)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool isCrop();
		
		/// <summary>
		/// Takes an int; gammaLevel returns an int from the object.
		/// </summary>
		[DispId(194)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void setGammaLevel([In()] int p_gammaLevel);
		
		/// <summary>
		/// Returns an int from the object.
		/// </summary>
		[DispId(195)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int gammaLevel();
		
		/// <summary>
		/// Takes an int; unit returns an int from the object.
		/// </summary>
		[DispId(196)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void setUnit([In()] int p_unit);
		
		/// <summary>
		/// Returns an int from the object.
		/// </summary>
		[DispId(197)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int unit();
		
		/// <summary>
		/// Passes a single VARIANT_BOOL flag.
		/// </summary>
		[DispId(198)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void enableFullScreenView([In()] bool p_fullScreen);
		
		/// <summary>
		/// Takes and returns nothing.
		/// </summary>
		[DispId(199)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void exitFullScreenMode();
		
		/// <summary>
		/// Takes no page argument and returns one string for the whole document.
		/// </summary>
		[DispId(200)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string fullText();
		
		/// <summary>
		/// Takes an int page index and two VARIANT_BOOL flags, and returns a string.
		/// </summary>
		[DispId(201)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string getTextForPage([In()] int p_pageIndex, [In()] bool p_align, [In()] bool p_includeNote);
		
		/// <summary>
		/// Takes and returns nothing.
		/// </summary>
		[DispId(202)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void enableAccessibilitySupport();
		
		/// <summary>
		/// Takes one file name string and returns nothing.
		/// </summary>
		[DispId(203)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void setDefaultSaveAsFileNameForDap([In(), MarshalAs(UnmanagedType.BStr)] string p_fileName);
		
		/// <summary>
		/// The reading methods return nothing, so any progress must come from the object's side.
		/// </summary>
		[DispId(204)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void readThisPage();
		
		/// <summary>
		/// Takes an int page index and a continuous flag.
		/// </summary>
		[DispId(205)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void readTextAt([In()] int p_pageIndex, [In()] bool p_continuous);
		
		/// <summary>
		/// Takes and returns nothing.
		/// </summary>
		[DispId(206)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void readToTheEnd();
		
		/// <summary>
		/// Pause, resume and stop take no arguments and return nothing.
		/// </summary>
		[DispId(207)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void speechPause();
		
		/// <summary>
		/// Takes and returns nothing.
		/// </summary>
		[DispId(208)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void speechResume();
		
		/// <summary>
		/// Takes and returns nothing.
		/// </summary>
		[DispId(209)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void speechStop();
		
		/// <summary>
		/// Takes and returns nothing; hideAllAnnots has the same shape.
		/// </summary>
		[DispId(210)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void showAllAnnots();
		
		/// <summary>
		/// Takes and returns nothing.
		/// </summary>
		[DispId(211)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void hideAllAnnots();
		
		/// <summary>
		/// Passes a single VARIANT_BOOL flag.
		/// </summary>
		[DispId(212)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void enableToolbarFocus([In()] bool p_enable);
		
		/// <summary>
		/// Takes and returns nothing.
		/// </summary>
		[DispId(214)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void toggleFindToolBar();
		
		/// <summary>
		/// Passes three strings. The page also goes in as a string, not an int.
		/// </summary>
		[DispId(215)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void emitOnClickLinkIcon([In(), MarshalAs(UnmanagedType.BStr)] string p_name, [In(), MarshalAs(UnmanagedType.BStr)] string p_url, [In(), MarshalAs(UnmanagedType.BStr)] string p_page);
		
		/// <summary>
		/// Passes a single VARIANT_BOOL flag.
		/// </summary>
		[DispId(216)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void setTtsMode([In()] bool p_flag);
		
		/// <summary>
		/// Takes one path string and returns nothing.
		/// </summary>
		[DispId(217)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void removeImageOnPDF([In(), MarshalAs(UnmanagedType.BStr)] string p_path);
		
		/// <summary>
		/// Takes a folder path, while saveXObjectImage takes a source and a target path.
		/// </summary>
		[DispId(218)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void saveXObjectImagesInFolder([In(), MarshalAs(UnmanagedType.BStr)] string p_folder);
		
		/// <summary>
		/// Takes a source path and then a target image path.
		/// </summary>
		[DispId(219)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void saveXObjectImage([In(), MarshalAs(UnmanagedType.BStr)] string p_pdfPath, [In(), MarshalAs(UnmanagedType.BStr)] string p_imagePath);
		
		/// <summary>
		/// Takes a criteria string followed by a target string.
		/// </summary>
		[DispId(227)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void eraseTargetByCriteria([In(), MarshalAs(UnmanagedType.BStr)] string p_criteriaStr, [In(), MarshalAs(UnmanagedType.BStr)] string p_targetStr);
		
		/// <summary>
		/// Has the same two strings as eraseTargetByCriteria plus a VARIANT_BOOL, under DispId 228.
		/// </summary>
		[DispId(228)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void eraseTargetByCriteria_1([In(), MarshalAs(UnmanagedType.BStr)] string p_criteriaStr, [In(), MarshalAs(UnmanagedType.BStr)] string p_targetStr, [In()] bool p_isCumulativeCount);
		
		/// <summary>
		/// Takes and returns nothing.
		/// </summary>
		[DispId(229)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void paintCriteria();
		
		/// <summary>
		/// Passes a single VARIANT_BOOL flag.
		/// </summary>
		[DispId(233)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void toggleThumbnail([In()] bool p_visible);
		
		/// <summary>
		/// Takes and returns nothing.
		/// </summary>
		[DispId(234)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void customToolbarShowHide();
		
		/// <summary>
		/// Takes no arguments, like rotatePage, but carries its own DispId, 236.
		/// </summary>
		[DispId(236)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void rotatePage_1();
		
		/// <summary>
		/// Takes and returns nothing.
		/// </summary>
		[DispId(237)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void close_dialog();
		
		/// <summary>
		/// Takes thirteen arguments. The file path comes first, followed by the same leading
		/// settings as addTextWatermark. The final argument is the only one the caller may omit.
		/// Returns an int.
		/// </summary>
		[DispId(238)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int addTextWatermarkToFile([In(), MarshalAs(UnmanagedType.BStr)] string p_pdfFile, [In(), MarshalAs(UnmanagedType.BStr)] string p_text, [In(), MarshalAs(UnmanagedType.BStr)] string p_fontName, [In()] int p_fontsize, [In()] int p_alignment, [In()] double p_marginX, [In()] double p_marginY, [In()] int p_opacity, [In()] bool p_allowView, [In()] bool p_allowPrint, [In()] int p_r, [In()] int p_g, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object p_b);
		
		/// <summary>
		/// Takes nine arguments. The file path comes first, and the last argument is an optional
		/// VARIANT. Returns an int.
		/// </summary>
		[DispId(239)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int addImageWatermarkToFile([In(), MarshalAs(UnmanagedType.BStr)] string p_pdfFile, [In(), MarshalAs(UnmanagedType.BStr)] string p_imagePath, [In()] int p_alignment, [In()] double p_marginX, [In()] double p_marginY, [In()] int p_imageRatio, [In()] int p_opacity, [In()] bool p_allowView, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object p_allowPrint);
		
		/// <summary>
		/// Identifies the bookmark by name.
		/// </summary>
		[DispId(240)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void deleteBookmark([In(), MarshalAs(UnmanagedType.BStr)] string p_bookmarkName);
		
		/// <summary>
		/// Takes an IP string and an ID string, and returns the object's bool.
		/// </summary>
		[DispId(241)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool centeraConnectionCheck([In(), MarshalAs(UnmanagedType.BStr)] string p_centeraIP, [In(), MarshalAs(UnmanagedType.BStr)] string p_clipID);
		
		/// <summary>
		/// Takes a text string and an event name string.
		/// </summary>
		[DispId(242)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void addCustomAction([In(), MarshalAs(UnmanagedType.BStr)] string p_text, [In(), MarshalAs(UnmanagedType.BStr)] string p_eventName);
		
		/// <summary>
		/// Takes and returns nothing.
		/// </summary>
		[DispId(243)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void emitCustomAction();
		
		/// <summary>
		/// Carries no DispId attribute. Takes and returns nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void unselectAllRedactItemInAllPage();
		
		/// <summary>
		/// Takes an int page number and carries no DispId attribute.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void unselectAllRedactItem([In()] int p_pageNo);
		
		/// <summary>
		/// Takes and returns nothing; any effect happens inside the object.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void quanetoMainWindowsDebugTestFunction1();
		
		/// <summary>
		/// Takes and returns nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void quanetoMainWindowsDebugTestFunction2();
		
		/// <summary>
		/// Passes a single VARIANT_BOOL flag and carries no DispId attribute.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void enableTool([In()] bool p_enable);
		
		/// <summary>
		/// Takes and returns nothing.
		/// </summary>
		[DispId(245)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void about();
		
		/// <summary>
		/// Takes an address, an int port, a file name and a password, all but the port as BSTRs.
		/// </summary>
		[DispId(246)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void loadFromJetStream([In(), MarshalAs(UnmanagedType.BStr)] string p_address, [In()] int p_port, [In(), MarshalAs(UnmanagedType.BStr)] string p_fileName, [In(), MarshalAs(UnmanagedType.BStr)] string p_password);
		
		/// <summary>
		/// Takes one file name and returns nothing.
		/// </summary>
		[DispId(247)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void loadFileOnly([In(), MarshalAs(UnmanagedType.BStr)] string p_fileName);
		
		/// <summary>
		/// Shares its name stem with openFile but takes only a name, under DispId 248. It returns
		/// nothing, while openFile returns a bool.
		/// </summary>
		[DispId(248)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void openFile_1([In(), MarshalAs(UnmanagedType.BStr)] string p_fileName);
		
		/// <summary>
		/// Each event is extern, so the runtime supplies its add and remove. Adding a handler
		/// connects it to the control's event source, removing it disconnects it, and handlers run
		/// when the control raises that event.
		/// </summary>
		public virtual extern event IPapyrusPlugInEvents_enablePrintEventHandler enablePrint;
		public virtual extern event IPapyrusPlugInEvents_pdfLoadedEventHandler pdfLoaded;
		public virtual extern event IPapyrusPlugInEvents_broadcastCurrentPageEventHandler broadcastCurrentPage;
		public virtual extern event IPapyrusPlugInEvents_broadcastCurrentPageNumberEventHandler broadcastCurrentPageNumber;
		public virtual extern event IPapyrusPlugInEvents_broadcastRedactItemInfoEventHandler broadcastRedactItemInfo;
		public virtual extern event IPapyrusPlugInEvents_broadcastAnnotDeleteEventEventHandler broadcastAnnotDeleteEvent;
		public virtual extern event IPapyrusPlugInEvents_broadcastSnapShotSavedEventHandler broadcastSnapShotSaved;
		public virtual extern event IPapyrusPlugInEvents_broadcastScrolledDownToTheEndEventHandler broadcastScrolledDownToTheEnd;
		public virtual extern event IPapyrusPlugInEvents_broadcastScrolledUpToTheStartEventHandler broadcastScrolledUpToTheStart;
		public virtual extern event IPapyrusPlugInEvents_broadcastBookmarkFinishEventEventHandler broadcastBookmarkFinishEvent;
		/// <summary>
		/// The four navigation events are separate, so a handler on one does not receive the
		/// others.
		/// </summary>
		public virtual extern event IPapyrusPlugInEvents_enableGoNextEventHandler enableGoNext;
		public virtual extern event IPapyrusPlugInEvents_enableGoPreviousEventHandler enableGoPrevious;
		public virtual extern event IPapyrusPlugInEvents_enableGoFirstEventHandler enableGoFirst;
		public virtual extern event IPapyrusPlugInEvents_enableGoLastEventHandler enableGoLast;
		/// <summary>
		/// Has its own delegate type, separate from pdfLoaded, so each needs its own subscription.
		/// </summary>
		public virtual extern event IPapyrusPlugInEvents_pdfClosedEventHandler pdfClosed;
		public virtual extern event IPapyrusPlugInEvents_annotWidgetComboBoxValueChangedEventHandler annotWidgetComboBoxValueChanged;
		public virtual extern event IPapyrusPlugInEvents_annotWidgetValueChangedEventHandler annotWidgetValueChanged;
		public virtual extern event IPapyrusPlugInEvents_annotDeletedEventHandler annotDeleted;
		public virtual extern event IPapyrusPlugInEvents_stampInsertedEventHandler stampInserted;
		public virtual extern event IPapyrusPlugInEvents_openCompleteEventHandler openComplete;
		public virtual extern event IPapyrusPlugInEvents_redactionAppliedEventHandler redactionApplied;
		public virtual extern event IPapyrusPlugInEvents_tabFocusOutEventHandler tabFocusOut;
		public virtual extern event IPapyrusPlugInEvents_acceptPrintEventHandler acceptPrint;
		public virtual extern event IPapyrusPlugInEvents_onClickLinkIconEventHandler onClickLinkIcon;
		public virtual extern event IPapyrusPlugInEvents_broadcastAnnotFinishEventEventHandler broadcastAnnotFinishEvent;
		public virtual extern event IPapyrusPlugInEvents_broadcastCustomActionTriggeredEventHandler broadcastCustomActionTriggered;
		public virtual extern event IPapyrusPlugInEvents_reachEndFocusEventHandler reachEndFocus;
		/// <summary>
		/// Mouse down, move and up are three independent events; code that tracks a drag must
		/// subscribe to all three.
		/// </summary>
		public virtual extern event IPapyrusPlugInEvents_mouseDownEventHandler mouseDown;
		public virtual extern event IPapyrusPlugInEvents_mouseMoveEventHandler mouseMove;
		public virtual extern event IPapyrusPlugInEvents_mouseUpEventHandler mouseUp;
	}
}
