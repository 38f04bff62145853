using Solnoren.Framework.Common.Log;
using Solnoren.Framework.Common.Util;
using System;
using System.Runtime.InteropServices;

namespace Solnoren.Framework.Common.Util
{
    /// <summary>
    /// AnySign 전자서명 모듈 연계 유틸
    /// - Dll 사용
    /// - S-Framework 의 AnySign 연계 유틸 사용하면 dll인스턴스도 공유되서 문제가 많음.
    /// - VPN연결에서도 잘됨. 
    /// </summary>
    public class AnySign
    {

        /// <summary>
        /// 인증서 관련 정보가 메모리에 저장된 주소를 찾아 자원을 해제하는 함수입니다.
        /// 할당받은 자원을 프로그램 종료 전 반드시 해제해줘야 합니다.
        /// </summary>
        /// <param name="ptr">CSMemFree 함수로 받은 주소</param>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void CSMemFree(System.IntPtr ptr);

        /// <summary>
        ///  이전에 메모리에 캐싱한 인증서 관련 데이터를 유지 또는 초기화를 합니다.
        /// <para>파라메터</para>
        /// <para>cpXGateAddr 배너 이미지 파일과 인증서 관련 데이터가 저장되어있는 경로(IP:Port:Port) ex) 127.0.0.1:51443:51444 </para>
        /// <para>nOption 캐싱한 배너 이미지처리 여부 - 0: 유지 1: 초기화</para>
        /// <para>cpResultData 0| 이며 기타  오류정보 ex) 오류코드 2011 | 설명 메세지 ..,</para>
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate System.IntPtr clearCachedData(String cpXgateAddr, int nOption, out System.IntPtr cpResultData);

        /// <summary>
        /// 이용기관은 사전에 GetVidInfo() 함수를 이용하여, 본인의 인증서에 대한 VID Hash 값, 인증서에 대한 OID정보, 일회용 식별번호 값을 조회해야 합니다.
        /// <para>파라메터 : out cpVidData { return 값 :  0|VID값|OID정보1:OID정보2,,,:일회용 식별번호 값| ...(오류코드|설명 ex) 2011|AnySignCS 모듈 동적 로드 실패 }</para>
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate System.IntPtr getVidInfo(out System.IntPtr cpVidData);

        /// <summary>
        /// 이용기관의 서버에 전자서명을 요청하고 그 값을 문자열 포인터로 돌려줍니다. 반드시 CSMemFree함수로 문자열메모리를 해제시켜 주십시오.
        /// <para>파라메터</para>
        /// <para>a 웹서버 주소와 포트. 내부망으로 연결해야함 IP:Port1:Port2 @ ex ) us-center.xas.yessign.or.kr:7777:80 </para>
        /// <para>b 공인인증서 CA DN+oid 배열, 구분자(delimiter), :,구분자(colon) ; "yessignCA Class 2:1.2.410.200005.1.1.1" </para>
        /// <para>c 전자서명 원문</para>
        /// <para>d 옵션 - 구분자(colon) ; "yessignCA Class 2:1.2.410.200005.1.1.1";</para>
        /// <para>e 서버 개인키 갱신후에는 이전에 사용되어졌던 < 인증서>에 의한 서명을 거부하고 있습니다. 유지 또는 초기화를 합니다.</para>
        /// <para>f 캐싱한 배너 이미지처리 여부</para>
        /// <para>g .crt인증서의 본문(시작문과 끝부분제외).캐싱한 배너 이미지처리 여부</para>
        /// <para>h 오류 시 반환되는 메모리 주소 (CSMemFree 라이브러리 함수를 이용하여 메모리 해제)</para>
        /// <para>return a := 성공여부 (0은 성공) b := (오류 시) 오류메시지 혹은 (a=0) b := 전자서명 값</para>
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate System.IntPtr remoteSign(string a, string b, string c, string d, string e, int f, string g, out System.IntPtr ptr);

        /// <summary>
        /// 이용기관의 서버에 전자서명을 요청하고 전자서명을 서버에 첨부하여 서명값을 반환하도록 요청한다.        
        /// <para>파라메터</para>
        /// <para>a 웹서버 주소 IP:Port1:Port2 & ex) us-center.xas.yessign.or.kr:7777:80 </para>
        /// <para>b 공인인증서 CA DN+oid 배열, 구분자(delimiter), :,구분자(colon) ; "signGATE CA5:1.2.410.200004.5.2.1.1:1.2.410.200004.5.2.1.2:1.2.410.200004.5.2.1.7.1:1.2.410.200004.5.2.1.7.2,signGATE CA6:1.2.410.200004.5.2.1.1:1.2.410.200004.5.2.1.2:1.2.410.200004.5.2.1.7.1:1.2.410.200004.5.2.1.7.2";</para>
        /// <para>c 전자서명 원문</para>
        /// <para>f 서버 개인키 갱신후에는 이전에 사용되어졌던 < 인증서>에 의한 서명을 거부하고 있습니다. 유지 또는 초기화를 합니다.</para>
        /// <para>g .crt인증서의 본문(시작문과 끝부분제외).캐싱한 배너 이미지처리 여부</para>
        /// <para>ptr 오류 시 반환되는 메모리 주소 (CSMemFree 라이브러리 함수를 이용하여 메모리 해제)</para>
        /// <para>return number_code 성공여부 (0은 성공) ptr := (오류 시) 오류메시지 혹은 (a=0) 전자서명 값</para>
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate System.IntPtr remoteSignAdd(string a, string b, string c, int f, string g, out System.IntPtr ptr);

        /// <summary>
        /// 이용기관의 서버에 전자서명을 요청하고 그 값을 문자열 포인터로 돌려줍니다. 각의 주소와 포트는 복수 개 일수 있으며 서버 한곳만 연결해도 서명요청을 할수있습니다. 반드시 CSMemFree 함수로 문자열메모리를 해제시켜 주십시오.
        /// <para>파라메터</para>
        /// <para>a 웹서버 주소 IP1:Port11:Port12:IP2:Port21:Port22,..., delimiter : 로 분리된 서버의 IPn:Port1n:Port2n 값을 삽입</para>
        /// <para>b 공인인증서 CA DN + OID 배열, delimiter : 와 , 로 분리된 CA DN + OID의 그룹  "yessignCA Class 2:1.2.410.200005.1.1.1,signGATE CA5:1.2.410.200004.5.2.1.1:1.2.410.200004.5.2.1.2:1.2.410.200004.5.2.1.7.1:1.2.410.200004.5.2.1.7.2"</para>
        /// <para>c 전자서명 원문</para>
        /// <para>f 옵션 구분자(colon) ; "yessignCA Class 2:1.2.410.200005.1.1.1";</para>
        /// <para>g 서버 개인키 갱신 후에는 이전에 사용되어지던 인증서의 요청을 거부 - 유지,초기화</para>
        /// <para>h .crt인증서의 본문(시작문과 끝부분제외).캐싱한 배너 이미지처리 여부</para>
        /// <para>ptr 오류 시 반환되는 메모리 주소 (CSMemFree 라이브러리 함수를 이용하여 메모리 해제)</para>
        /// <para>return number_code 성공여부 (0은 성공) ptr := (오류 시) 오류메시지 혹은 (a=0) 전자서명 값</para>
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate System.IntPtr remoteSignCache(string a, string b, string c, string d, string e, int f, string g, out System.IntPtr ptr);

        /// <summary>
        ///  이용기관의 서버에 전자서명을 요청하고 그 값을 문자열 포인터로 돌려줍니다. 각의 주소와 포트는 복수 개 일수 있으며 서버 한곳만 연결해도 서명요청을 할수있습니다. 
        ///  반드시 CSMemFree함수로 문자열메모리를 해제시켜 주십시오.
        ///  cpXgateAddr 웹서버 주소 IP:Port1:Port2 @ ex ) us-center.xas.yessign.or.kr:7777:80 
        ///  cpCaList 공인인증서 CA DN+oid 배열, 구분자(delimiter), :,구분자(colon) ; "yessignCA Class 2:1.2.410.200005.1.1.1" 
        ///  cpPlain 전자서명 원문
        ///  option 
        ///  cpSerial 인증서 시리얼번호
        ///  cpCharSet "UTF-16" or "UTF-8" or "EUC-KR" cpPlain 의 원문데이 터의 문자열셋
        ///  cpSignData 오류 시 반환되는 메모리 주소 (CSMemFree 라이브러리 함수를 이용하여 메모리 해제)
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate IntPtr remoteSignWithSerial(
                string a,
                string b, string c, string d,
                string e, int f, string g, string h,
                out System.IntPtr ptr);

        /// <summary>
        ///  이용기관의 서버에 전자서명을 요청하고 전자서명값에 인증서에 인증서를 첨부하여 서명값을 반환 받도록 요청합니다. 각의 주소와 포트는 복수 개 일수 있으며 서버 한곳만 연결해도 서명요청을 할수있습니다. 
        ///  반드시 CSMemFree함수로 문자열메모리를 해제시켜 주십시오.
        ///  a 웹서버 주소 IP1:Port11:Port12:IP2:Port21:Port22,..., delimiter : 로 분리된 서버의 IPn:Port1n:Port2n 값을 삽입
        ///  b 공인인증서 CA DN + OID 배열, delimiter : 와 , 로 분리된 CA DN + OID의 그룹  ; "yessignCA Class 2:1.2.410.200005.1.1.1,signGATE CA5:1.2.410.200004.5.2.1.1:1.2.410.200004.5.2.1.2:1.2.410.200004.5.2.1.7.1:1.2.410.200004.5.2.1.7.2"
        ///  c 전자서명 원문
        ///  f 옵션
        ///  g 서버 개인키 갱신후에는 이전에 사용되어지던 인증서의 요청을 거부 - 유지,초기화
        ///  h 인증서 시리얼번호
        ///  i "UTF-16" or "UTF-8" or "EUC-KR" cpPlain 의 원문데이 터의 문자열셋
        ///  ptr cpSvrCert 오류 시 반환되는 메모리 주소 (CSMemFree 라이브러리 함수를 이용하여 메모리 해제)
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate IntPtr remoteSignWithSerialCache(
                string a, 
                string b, string c, string d, 
                string e, int f, string g, string h, 
                out System.IntPtr ptr);

        /// <summary>
        /// 인증서로 전자서명(공개키 암호) 평문 데이터를 파라미터로 전자서명을 수행합니다. 
        /// 인증서 선택 UI 가 필요할 경우에는 signDataWithScaList1()를 이용해 주시기 바랍니다.
        /// <para>파라메터 </para>
        /// <para>a cpXgateAddr 웹서버 주소 IP:Port1:Port2 @ ex ) us-center.xas.yessign.or.kr:7777:80   </para>
        /// <para>b cpCaList 공인인증서 CA DN+oid 배열, 구분자(delimiter), :,구분자(colon) ; "yessignCA Class 2:1.2.410.200005.1.1.1"  </para>
        /// <para>c cpPlain 전자서명 원문  0x6d,0x6f,0x64,0x75,0x6c,0x65        </para>
        /// <para>d nOption 옵션  int AS_SIGN_FLAG_NONE = 0;   </para>
        /// <para>e nLocation 인증서 획득 위치 AS_LOCATION_CERTSTORE = 1;     </para>
        /// <para>f cpSerial 인증서 시리얼번호  </para>
        /// <para>g cpCharSet "UTF-16" or "UTF-8" or "EUC-KR" cpPlain 의 원문데이 터의 문자열셋   </para>
        /// <para>h cpSignData 오류 시 반환되는 메모리 주소 (CSMemFree 라이브러리 함수를 이용하여 메모리 해제)      </para>
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate System.IntPtr signDataWithSerial(string cpXgateAddr, string cpCaList, string cpPlain, int nOption, int nLocation, string cpSerial, string cpCharSet, out System.IntPtr cpSignData);

        /// <summary>
        /// 인증서로 전자서명(공개키 암호) 시리얼 번호값 있을 경우 캐쉬 서버에서 조회하여 있을 경우 재사용합니다.. 인증서 선택 UI 가 필요할 경우에는 signDataWithScaList1()를 이용해 주시기 바랍니다.
        /// <para>파라메터 </para>
        /// <para>cpXgateAddr 웹서버 주소 IP:Port1:Port2 @ ex ) us-center.xas.yessign.or.kr:7777:80   </para>
        /// <para>cpCaList 공인인증서 CA DN+oid 배열, 구분자(delimiter), :,구분자(colon) ; "yessignCA Class 2:1.2.410.200005.1.1.1"  </para>
        /// <para>cpPlain 전자서명 원문  0x6d,0x6f,0x64,0x75,0x6c,0x65        </para>
        /// <para>nOption  옵션  int AS_SIGN_FLAG_NONE = 0;   </para>
        /// <para>nLocation 인증서 획득 위치 AS_LOCATION_CERTSTORE = 1;     </para>
        /// <para>cpSerial 인증서 시리얼번호  </para>
        /// <para>cpCharSet "UTF-16" or "UTF-8" or "EUC-KR" cpPlain 의 원문데이 터의 문자열셋   </para>
        /// <para>cpSignData 오류 시 반환되는 메모리 주소 (CSMemFree 라이브러리 함수를 이용하여 메모리 해제)      </para>
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate System.IntPtr signDataWithSerialCache(
                string cpXgateAddr, string cpCaList, string cpPlain,
                int nOption, int nLocation,
                string cpSerial, string cpCharSet, out System.IntPtr cpSignData);

        /// <summary>
        /// 인증서로 전자서명(공개키 암호) 평문 데이터를 파라미터로 전자서명을 수행하고 결과값에 인증서를 포함시킵니다.
        /// 인증서 선택 UI 가 필요할 경우에는 signDataWithScaList1()를 이용해 주시기 바랍니다.
        /// <para>파라메터 </para>
        /// <para>cpXgateAddr 웹서버 주소 IP:Port1:Port2 @ ex ) us-center.xas.yessign.or.kr:7777:80   </para>
        /// <para>cpCaList 공인인증서 CA DN+oid 배열, 구분자(delimiter), :,구분자(colon) ; "yessignCA Class 2:1.2.410.200005.1.1.1"  </para>
        /// <para>cpPlain 전자서명 원문  0x6d,0x6f,0x64,0x75,0x6c,0x65        </para>
        /// <para>nOption  옵션  int AS_SIGN_FLAG_NONE = 0;   </para>
        /// <para>cpSvrCert .crt인증서의 본문(시작문과 끝부분제외)      </para>
        /// <para>cpIdn 사용할 인증서의 주민번호 또는 사업자번호  </para>
        /// <para>cpCharSet "UTF-16" or "UTF-8" or "EUC-KR" cpPlain 의 원문데이 터의 문자열셋   </para>
        /// <para>cpSignData 오류 시 반환되는 메모리 주소 (CSMemFree 라이브러리 함수를 이용하여 메모리 해제)      </para>
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate System.IntPtr signDataWithVID(
                string cpXgateAddr, string cpCaList, string cpPlain, int nOption,
                string cpSvrCert, string cpIdn, string cpCharSet, out System.IntPtr cpSignData);

        /// <summary>
        /// 각각의 배너 런처에만 적용되는 배너 이미지를 설정합니다.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate System.IntPtr setBannerImage(String szFilePath, out IntPtr cpResultData);



        //dll 함수
        [DllImport("kernel32.dll")]
        public static extern IntPtr LoadLibrary(String lpLibFileName);

        /// <summary>
        /// Declared without the .dll suffix, which LoadLibraryEx resolves the same way through
        /// kernel32. The flags argument is passed as a uint matching the LibFlags enum below.
        /// </summary>
        [DllImport("kernel32")]
        public static extern IntPtr LoadLibraryEx(string lpFileName, IntPtr hFile, LibFlags flags);

        [DllImport("kernel32.dll")]
        public static extern IntPtr GetProcAddress(IntPtr hModule, String lpProcName);

        [DllImport("kernel32.dll")]
        public static extern bool FreeLibrary(IntPtr hModule);

        /// <summary>
        /// Passed as cpSvrCert to SignDataWithVID. It is kept with its BEGIN and END lines and CRLF
        /// breaks exactly as written, so any edit must keep the PEM layout.
        /// </summary>
        private const string C_GPKI_SERVER_CERT =
           "-----BEGIN CERTIFICATE-----\r\n"
         + "MIIFXTCCBEWgAwIBAgIDBiOwMA0GCSqGSIb3DQEBCwUAMFAxCzAJBgNVBAYTAktS\r\n"
         + "MRwwGgYDVQQKDBNHb3Zlcm5tZW50IG9mIEtvcmVhMQ0wCwYDVQQLDARHUEtJMRQw\r\n"
         + "EgYDVQQDDAtDQTk3NDAwMDAzMTAeFw0yMDExMTIwNTA4MTJaFw0yMzAyMTAwNTA4\r\n"
         + "MTJaMHExCzAJBgNVBAYTAmtyMRwwGgYDVQQKDBNHb3Zlcm5tZW50IG9mIEtvcmVh\r\n"
         + "MRIwEAYDVQQLDAnrjIDrspXsm5AxGDAWBgNVBAsMD0dyb3VwIG9mIFNlcnZlcjEW\r\n"
         + "MBQGA1UEAwwNU1ZSOTc0MDAwMDAxMjCCASIwDQYJKoZIhvcNAQEBBQADggEPADCC\r\n"
         + "AQoCggEBAJCs3hgFKATMpcgLDc+/Zm7eVWqISzdzkGibp+sMKRDF4QFilLOPZe0w\r\n"
         + "oTdv7gNo5CdDhqyHSkrka1+jfoUErnoOnTIYLTG8MoldZ3NiyOHxutgH1iNl79pz\r\n"
         + "d8zhcH+wo4z4EPaiHsquxVXjKkG2i8WwXqn/BcOWKkFpde/eHe57si6D4hK01znn\r\n"
         + "00U3frIB8jcgh8VuoTsoSIPBNCz3QSZMOtZe3ThdsFpLXQ7mGJZuXXzj7Yilz8L6\r\n"
         + "xd5x5PGeOHyWDIlbu3ztMELELzWKwg4A4+S5MpCY6eEyh6Z+CDeasMwRhyVYcvXs\r\n"
         + "HIZRLFfYi6FioZNcMosgX6NGIQkoMFkCAwEAAaOCAh0wggIZMHkGA1UdIwRyMHCA\r\n"
         + "FPvOMmSOq8TCSsfs+iiYzFuqzKbBoVSkUjBQMQswCQYDVQQGEwJLUjEcMBoGA1UE\r\n"
         + "CgwTR292ZXJubWVudCBvZiBLb3JlYTENMAsGA1UECwwER1BLSTEUMBIGA1UEAwwL\r\n"
         + "R1BLSVJvb3RDQTGCAicXMB0GA1UdDgQWBBQCgRLfRiLPCB4qe4drNEqkKpc5cTAO\r\n"
         + "BgNVHQ8BAf8EBAMCBSAwSwYDVR0gAQH/BEEwPzA9BgkqgxqGjSECAQIwMDAuBggr\r\n"
         + "BgEFBQcCARYiaHR0cDovL2djZXJ0LnNjb3VydC5nby5rci9jcHMuaHRtbDBsBgNV\r\n"
         + "HREEZTBjoGEGCSqDGoyaRAoBAaBUMFIMDVNWUjk3NDAwMDAwMTIwQTA/BgoqgxqM\r\n"
         + "mkQKAQEBMDEwCwYJYIZIAWUDBAIBoCIEIIcMfBIheBXMEfYhrtrs9LDwieqkE8NA\r\n"
         + "EVtJJp/R9wnsMCcGA1UdJQQgMB4GCCsGAQUFBwMCBggrBgEFBQcDAwYIKwYBBQUH\r\n"
         + "AwQwgYgGA1UdHwSBgDB+MHygeqB4hnZsZGFwOi8vbGRhcC5zY291cnQuZ28ua3Iv\r\n"
         + "Q049ZHAxcDQwMixDTj1DQTk3NDAwMDAzMSxPVT1HUEtJLE89R292ZXJubWVudCBv\r\n"
         + "ZiBLb3JlYSxDPUtSP2NlcnRpZmljYXRlUmV2b2NhdGlvbmxpc3Q7YmluYXJ5MA0G\r\n"
         + "CSqGSIb3DQEBCwUAA4IBAQBZt+NBJVWJlzN8B3d3WLBB2+NkHH3/IZxdZ1C0MJll\r\n"
         + "a8GyIruJ4IPE0US4veTPD3b7ywDZak5mSGGoKx/lFoOFH3SskA7lfPeZUaUwEnL6\r\n"
         + "PzggksiqmGBPHUKWNi1vfKu12d3tGDjeYkjBdtrijxsLWQ85uUhE7Nh7So6z99+K\r\n"
         + "8ym/Q8k8YBB2JI8M1XviiDQQHrIoBqUvCeRQEVkSCoOXSq2YyVPlN+kpO59NCXE4\r\n"
         + "V2Lb/yGpEN9pSeJIBn6Tpd9dBC9UcJvZIct5Zb4moP86atH1wksKtvC/AxhFdKbQ\r\n"
         + "ERVO5wXf7clY9ZLd9Iua7axVop0k9NLcNK+FFOlrBd+/\r\n"
         + "-----END CERTIFICATE-----";

        /// <summary>
        /// Every native call in this class uses this one address in IP:Port:Port form. The same
        /// value goes to both signing and cache clearing, so changing it moves all of them
        /// together.
        /// </summary>
        private const string SERVER_ADDRESS = "203.0.113.10:51443:51444";

        /// <summary>
        /// The CA list is a set of comma-separated groups, and within a group the CA name is
        /// followed by its OIDs separated by colons. The last six names carry no OIDs. A group like
        /// "signGATE CA5:oid1:oid2" must not contain an extra comma inside it, or the native side
        /// would split it into two groups.
        /// </summary>
        private const string CASTRING_YESSIGN_SIGNGATE =
           "CA974000031:1.2.410.100001.2.2.1,"
         + "yessignCA Class 2:1.2.410.200005.1.1.1:1.2.410.200005.1.1.2:1.2.410.200005.1.1.4:1.2.410.200005.1.1.5,"
         + "yessignCA Class 3:1.2.410.200005.1.1.1:1.2.410.200005.1.1.2:1.2.410.200005.1.1.4:1.2.410.200005.1.1.5,"
         + "signGATE CA5:1.2.410.200004.5.2.1.1:1.2.410.200004.5.2.1.2:1.2.410.200004.5.2.1.7.1:1.2.410.200004.5.2.1.7.2,"
         + "signGATE CA6:1.2.410.200004.5.2.1.1:1.2.410.200004.5.2.1.2:1.2.410.200004.5.2.1.7.1:1.2.410.200004.5.2.1.7.2,"
         + "SignKorea CA3:1.2.410.200004.5.1.1.5:1.2.410.200004.5.1.1.7:1.2.410.200004.5.1.1.9,"
         + "SignKorea CA4:1.2.410.200004.5.1.1.5:1.2.410.200004.5.1.1.7:1.2.410.200004.5.1.1.9,"
         + "CrossCertCA3:1.2.410.200004.5.4.1.1:1.2.410.200004.5.4.1.2:1.2.410.200004.5.4.1.101,"
         + "CrossCertCA4:1.2.410.200004.5.4.1.1:1.2.410.200004.5.4.1.2:1.2.410.200004.5.4.1.101,"
         + "TradeSignCA3:1.2.410.200012.1.1.1:1.2.410.200012.1.1.3:1.2.410.200012.1.1.101:1.2.410.200012.1.1.103,"
         + "TradeSignCA4:1.2.410.200012.1.1.1:1.2.410.200012.1.1.3:1.2.410.200012.1.1.101:1.2.410.200012.1.1.103,"
         + "yessignCA-Test Class 4,yessignCA-Test Class 5,SignKorea Test CA5,signGATE FTCA06,CrossCertTestCA2,TradeSignCA2009Test2";

        /// <summary>
        /// This lock guards only the creation of _instance. Calls into the native functions after
        /// creation are not serialized by this class.
        /// </summary>
        private static readonly object Instancelock = new object();
        private static AnySign _instance = null;
        /// <summary>
        /// The module handle is static and is loaded once per process by Initialize. FreeLibrary is
        /// never called on it here, so the DLL stays loaded for the life of the process.
        /// </summary>
        static IntPtr _hModule = IntPtr.Zero;
        /// <summary>
        /// Every string pointer returned by the native functions is released through this delegate.
        /// The DLL must remain loaded while it is in use.
        /// </summary>
        private static CSMemFree _CSMemFree;

        /// <summary>
        /// This is double-free singleton creation under a lock. If the constructor throws because
        /// the DLL is missing, _instance stays null, so a later call tries to load it again.
        /// </summary>
        public static AnySign Instance
        {
            get
            {
                // Lock the object for thread-safe
                lock (Instancelock)
                {
                    if (_instance == null)
                    {
                        // If this instance is not yet created.
                        _instance = new AnySign();
                    }
                }

                return _instance;
            }
        }

        /// <summary>
        /// Construction fails with an exception when the DLL or CSMemFree cannot be loaded. No
        /// partly initialized instance is ever published.
        /// </summary>
        private AnySign()
        {
            Initialize();
        }

        private void Initialize()
        {
            // The wrapper is always looked for under Program Files (x86) on a 64-bit OS. That
            // means the 32-bit build of the DLL is expected there, and the host process must run
            // as 32-bit for LoadLibraryEx to succeed.
            string anyCSWrapperDll = @"C:\Program Files" + (Environment.Is64BitOperatingSystem ? " (x86)" : string.Empty) + "\\SoftForum\\XecureWeb\\AnySign\\dll\\AnySignCSWrapper.dll";


            if (!System.IO.File.Exists(anyCSWrapperDll))
            {
                throw new Exception("AnySign 모듈이 없습니다!");
            }


            // LOAD_LIBRARY_SEARCH_DLL_LOAD_DIR lets the wrapper's own dependencies be found in its
            // own folder. Without it, they would resolve only through the default directories.
            LibFlags flags = LibFlags.LOAD_LIBRARY_SEARCH_DLL_LOAD_DIR | LibFlags.LOAD_LIBRARY_SEARCH_DEFAULT_DIRS;
            _hModule = LoadLibraryEx(anyCSWrapperDll, IntPtr.Zero, flags);


            if (_hModule == IntPtr.Zero)
            {
                throw new Exception("AnySign - DLL 로딩에 실패 하였습니다.");
            }

            // CSMemFree 함수 로드
            IntPtr intPtrFuncName = GetProcAddress(_hModule, "CSMemFree");
            if (intPtrFuncName == IntPtr.Zero)
            {
                throw new Exception("AnySign - CSMemFree 함수 로드에 문제가 있습니다.");
            }

            // The ArgumentNullException branch logs and rethrows. Any other failure is replaced by
            // a generic message, and the original exception is lost.
            object oFuncName;
            try
            {
                oFuncName = Marshal.GetDelegateForFunctionPointer(intPtrFuncName, typeof(CSMemFree));
                _CSMemFree = (CSMemFree)oFuncName;
            }
            catch (ArgumentNullException te)
            {
                SCLog.Error("AnySign.Initialize() 파라미터가 없습니다.");
                throw te;
            }
            catch
            {
                throw new Exception("AnySign - CSMemFree 함수 로드에 문제가 있습니다.");
            }


        }

        /// <summary>
        /// 서명파일의 Hash값으로 서명정보 조회
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public SignData GetSignData(SignData data)
        {
            // The hash is the only required input, because FileName and FileDate fall back to
            // defaults in SignData. An empty string is treated the same as null.
            if (string.IsNullOrEmpty(data.FileHash))
            {
                throw new Exception("서명파일의 Hash값이 없습니다!");
            }

            // remoteSignWithSerialCache 함수 로드
            IntPtr intPtrFuncName = GetProcAddress(_hModule, "remoteSignWithSerialCache");

            if (intPtrFuncName == IntPtr.Zero)
            {
                throw new Exception("remoteSign 함수 로드에 문제가 있습니다.");
            }

            IntPtr vResultData;
            try
            {
                object oFuncName = Marshal.GetDelegateForFunctionPointer(intPtrFuncName, typeof(remoteSignWithSerialCache));
                remoteSignWithSerialCache bRemoteSignWithSerialCache = (remoteSignWithSerialCache)oFuncName;

                // The value 256 is the option flag passed to the native call, the same one the
                // other signing calls start from. Its meaning is defined by the vendor library.
                int option = 256;
                string charSet = "UTF-8";

                IntPtr proc = bRemoteSignWithSerialCache(
                    SERVER_ADDRESS,
                    CASTRING_YESSIGN_SIGNGATE,
                    data.FileName,
                    data.FileDate,
                    data.FileHash,
                    option,
                    "",
                    charSet,
                    out vResultData);

                // Both strings are copied before either pointer is freed. Reading after _CSMemFree
                // would touch released native memory.
                var status = Marshal.PtrToStringAnsi(proc);
                var resultData = Marshal.PtrToStringAnsi(vResultData);
                _CSMemFree(vResultData);
                _CSMemFree(proc);

                // Success means the status string is exactly "0|". Anything else, including a null
                // status, is treated as failure, and the status string becomes the error message.
                if ("0|".Equals(status))
                {
                    data.Success = true;
                    data.SignResultData = resultData;
                }
                else
                {
                    data.ErrorMessage = status;
                    data.Success = false;
                }
            }
            catch (ArgumentNullException te)
            {
                SCLog.Error("AnySign.GetSignData() 파라미터가 없습니다.");
                throw te;
            }
            catch (Exception)
            {
                // Every failure other than ArgumentNullException surfaces as this fixed
                // certificate-serial message. That includes native crashes that the runtime
                // reports as exceptions, and it discards the original exception.
                throw new Exception("서버에서 사용자 인증서의 시리얼 값 조회에 실패하였습니다.\n" +
                    "- 법원 직원용으로 사용자에게 발급된 인증서가 없습니다. \n" +
                    "- 발급된 인증서의 사용기간이 만료되었는지 확인 하십시오. \n" +
                    "- 로그인하신 아이디의 인증서 시리얼 값이 서버에 존재하는지 확인 하십시오. ");
            }

            return data;
        }

        /// <summary>
        /// 인증서로 전자서명(공개키 암호) 평문 데이터를 파라미터로 전자서명을 수행합니다. 
        /// 인증서 선택 UI 가 필요할 경우에는 signDataWithScaList1()를 이용해 주시기 바랍니다.
        /// </summary>
        public SignData SignDataWithSerial(SignData data)
        {
            // SignDataWithSerial 함수 로드
            IntPtr intPtrFuncName = GetProcAddress(_hModule,
                "SignDataWithSerial");
            if (intPtrFuncName == IntPtr.Zero)
            {
                throw new Exception("signDataWithSerial 함수 로드에 문제가 있습니다");
            }
            IntPtr vResultData;
            try
            {
                object oFuncName = Marshal.GetDelegateForFunctionPointer(intPtrFuncName, typeof(signDataWithSerial));
                signDataWithSerial bSignWithSerial = (signDataWithSerial)oFuncName;

                string cpXgateAddr = SERVER_ADDRESS;
                string cpCaList = CASTRING_YESSIGN_SIGNGATE;
                //cpPlain -> 전자서명 원문
                string cpPlain = data.CpPlain;
                //nOption -> 옵션
                int nOption = 256;
                //nLocation -> 인증서 획득 위치 AS_LOCATION_CERTSTORE
                int nLocation = 1;
                //cpSerial -> 인증서 시리얼번호
                string cpSerial = data.CpSerial;
                //cpCharSet -> UTF-8
                string cpCharSet = "UTF-8";

                // The return value is the status string ("0|" on success), and vResultData holds
                // the signature or the error detail. Both must be freed.
                IntPtr ifSvrCert = bSignWithSerial(cpXgateAddr, cpCaList, cpPlain, nOption, nLocation, cpSerial, cpCharSet, out vResultData);
                string sT =
                    Marshal.PtrToStringAnsi(ifSvrCert);
                string result =
                    Marshal.PtrToStringAnsi(vResultData);
                _CSMemFree(vResultData);
                _CSMemFree(ifSvrCert);
                if ("0|".Equals(sT))
                {
                    data.SignResultData = result;
                    data.Success = true;
                }
                else
                {
                    data.Success = false;
                    data.ErrorMessage = sT;
                }
            }
            catch (ArgumentNullException te)
            {
                SCLog.Error("AnySign.SignDataWithSerial() 파라미터가 없습니다.");
                throw te;
            }
            catch (Exception e)
            {
                // The original message and stack trace are folded into the new message text. This
                // keeps the detail that the generic catch in GetSignData drops.
                throw new Exception("SignDataWithSerial 함수 로드에 문제가 있습니다. - " + e.Message + " " + e.StackTrace);

            }

            return data;
        }

        /// <summary>
        /// 인증서 에이전트를 통해서  DN 또는 serial이 존재을 경우 수정안함, DN 또는 serial이 공백일 경우 새로 selUserCert("1.2.410.200005.1.1.1") 통해 조회하여 반환합니다.
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public SignData SignDataWithSerialCache(SignData data)
        {
            // SignDataWithSerialCache 함수 로드
            IntPtr intPtrFuncName = GetProcAddress(_hModule,
                "SignDataWithSerialCache");
            if (intPtrFuncName == IntPtr.Zero)
            {
                throw new Exception("SignDataWithSerialCache 함수 로드에 문제가 있습니다");
            }
            IntPtr vResultData;
            try
            {
                object oFuncName = Marshal.GetDelegateForFunctionPointer(intPtrFuncName, typeof(signDataWithSerialCache));
                signDataWithSerialCache bSignWithSerialCache = (signDataWithSerialCache)oFuncName;

                string cpXgateAddr = SERVER_ADDRESS;
                string cpCaList = CASTRING_YESSIGN_SIGNGATE;
                //cpPlain -> 전자서명 원문
                string cpPlain = data.CpPlain;
                //nOption -> 옵션
                int nOption = 256;
                //nLocation -> 인증서 획득 위치 AS_LOCATION_CERTSTORE
                int nLocation = 1;
                //cpSerial -> 인증서 시리얼번호
                string cpSerial = data.CpSerial;
                //cpCharSet -> UTF-8
                string cpCharSet = "UTF-8";

                IntPtr ifSvrCert = bSignWithSerialCache(cpXgateAddr, cpCaList, cpPlain, nOption, nLocation, cpSerial, cpCharSet, out vResultData);
                string sT =
                    Marshal.PtrToStringAnsi(ifSvrCert);
                string result =
                    Marshal.PtrToStringAnsi(vResultData);
                _CSMemFree(vResultData);
                _CSMemFree(ifSvrCert);
                if ("0|".Equals(sT))
                {
                    data.SignResultData = result;
                    data.Success = true;
                }
                else
                {
                    data.Success = false;
                    data.ErrorMessage = sT;
                }
            }
            catch (ArgumentNullException te)
            {
                SCLog.Error("AnySign.SignDataWithSerialCache() 파라미터가 없습니다.");
                throw te;
            }
            catch (Exception)
            {
                throw new Exception("서버에서 사용자 인증서의 시리얼 값 조회에 실패하였습니다.\n" +
                    "- 법원 직원용으로 사용자에게 발급된 인증서가 없습니다. \n" +
                    "- 발급된 인증서의 사용기간이 만료되었는지 확인 하십시오. \n" +
                    "- 로그인하신 아이디의 인증서 시리얼 값이 서버에 존재하는지 확인 하십시오. ");
            }

            return data;
        }

        /// <summary>
        /// 인증서로 전자서명(공개키 암호) 평문 데이터를 파라미터로 전자서명을 수행하고 결과값에 인증서를 포함시킵니다.
        /// 인증서 선택 UI 가 필요할 경우에는 signDataWithScaList1()를 이용해 주시기 바랍니다.
        /// </summary>
        public SignData SignDataWithVID(SignData data)
        {
            // SignDataWithVID 함수 로드
            IntPtr intPtrFuncName = GetProcAddress(_hModule, "SignDataWithVID");
            if (intPtrFuncName == IntPtr.Zero)
            {
                throw new Exception("signDataWithVID 함수 로드에 문제가 있습니다");
            }

            IntPtr vResultData;
            try
            {
                object oFuncName = Marshal.GetDelegateForFunctionPointer(intPtrFuncName, typeof(signDataWithVID));
                signDataWithVID bSignVID = (signDataWithVID)oFuncName;

                string cpXgateAddr = SERVER_ADDRESS;
                string cpCaList = CASTRING_YESSIGN_SIGNGATE;
                //cpPlain -> 전자서명 원문
                string cpPlain = "이 내용이 전자서명됩니다.";
                //nOption -> 옵션
                int nOption = 256;
                // 256|4|8|256 gives 268 (0x10C). Or-ing 256 a second time changes nothing.
                nOption |= 4;
                nOption |= 8;
                nOption |= 256;
                //서버 cpSvrcert -> 가져오기
                string cpSvrCert = C_GPKI_SERVER_CERT;
                //cpIdn -> 사용할 인증서 주민번호
                string cpIdn = "1234567890";
                //cpCharSet -> UTF-8

                string cpCharSet = "UTF-8";

                IntPtr ifSvrCert = bSignVID(cpXgateAddr, cpCaList, cpPlain, nOption, cpSvrCert, cpIdn, cpCharSet, out vResultData);
                string sT =
                    Marshal.PtrToStringAnsi(ifSvrCert);
                string result =
                    Marshal.PtrToStringAnsi(vResultData);

                _CSMemFree(vResultData);
                _CSMemFree(ifSvrCert);

                if ("0|".Equals(sT))
                {
                    data.SignResultData = result;
                    data.Success = true;
                }
                else
                {
                    data.ErrorMessage = sT;
                    data.Success = false;
                }

            }
            catch (ArgumentNullException te)
            {
                SCLog.Error("AnySign.SignDataWithVID() 파라미터가 없습니다.");
                throw te;
            }
            catch (Exception e)
            {
                throw new Exception("signDataWithVID 함수 로드에 문제가 있습니다. - " + e.Message + " " + e.StackTrace);
            }

            if (!data.Success)
            {
                return data;
            }

            // The second call runs only after the signing call has succeeded. Its result overwrites
            // SignResultData, Success and ErrorMessage.
            IntPtr intPtrFuncVidName =
                GetProcAddress(_hModule, "GetVidInfo");

            if (intPtrFuncVidName == IntPtr.Zero)
            {
                throw new Exception("GetVidInfo 함수 로드에 문제가 있습니다");
            }

            try
            {
                object oFuncVidName = Marshal.GetDelegateForFunctionPointer(intPtrFuncVidName, typeof(getVidInfo));
                getVidInfo bGetVidInfo = (getVidInfo)oFuncVidName;

                IntPtr tmpVidData = IntPtr.Zero;
                IntPtr vVidData;

                vVidData = bGetVidInfo(out tmpVidData);

                String strcode = Marshal.PtrToStringAnsi(vVidData);

                String result = Marshal.PtrToStringAnsi(tmpVidData);

                _CSMemFree(tmpVidData);

                _CSMemFree(vVidData);

                // On success, the VID data string follows "0|" inside the result pointer's text,
                // per the delegate doc. It is stored unparsed.
                if ("0|".Equals(strcode))
                {
                    data.SignResultData = result;
                    data.Success = true;
                }
                else
                {
                    data.ErrorMessage = strcode;
                    data.Success = false;
                }
            }

            catch (ArgumentNullException te)
            {
                SCLog.Error("AnySign.SignDataWithVID()_2 파라미터가 없습니다.");
                throw te;
            }
            catch (Exception e)
            {
                throw new Exception("getVidInfo 함수 로드에 문제가 있습니다. - " + e.Message + " " + e.StackTrace);
            }


            return data;
        }

        public SignData ClearCache()
        {
            IntPtr intPtrFuncName = GetProcAddress(_hModule, "ClearCachedData");
            if (intPtrFuncName == IntPtr.Zero)
            {
                throw new Exception("ClearCachedData 함수 로드에 문제가 있습니다");
            }

            
            SignData result = new SignData
            {
                Success = false
            };

            try
            {
                object oFuncName = Marshal.GetDelegateForFunctionPointer(intPtrFuncName, typeof(clearCachedData));
                clearCachedData bClearCachedData = (clearCachedData)oFuncName;

                string cpXgateAddr = SERVER_ADDRESS;
                //0: 유지, 1: 초기화
                int nOption = 0;
                IntPtr vResultData = IntPtr.Zero;

                IntPtr sResult = bClearCachedData(cpXgateAddr, nOption, out vResultData);

                // Here the out parameter is read as an integer code, not as a string pointer, so
                // it is not passed to _CSMemFree. On 64-bit, ToInt32 would throw if the value
                // exceeded int range.
                int success = vResultData.ToInt32();
                String strcode = Marshal.PtrToStringAnsi(sResult);

                // Release memory to OS
                _CSMemFree(sResult);

                if (success == 0) //정상이면 0
                {
                    result.Success = true;
                }
                else
                {
                    result.Success = false;
                    result.ErrorMessage = strcode;
                }
            }
            catch (ArgumentNullException te)
            {
                SCLog.Error("AnySign.ClearCache() 파라미터가 없습니다.");
                throw te;
            }
            catch
            {
                throw new Exception("ClearCachedData 함수 처리에 문제가 있습니다");
            }

            return result;
        }

        public SignData SetBanner(string filePath)
        {
            IntPtr intPtrFuncName = GetProcAddress(_hModule, "SetBannerImage");
            if (intPtrFuncName == IntPtr.Zero)
            {
                throw new Exception("SetBannerImage 함수 로드에 문제가 있습니다");
            }


            SignData result = new SignData
            {
                Success = false
            };

            try
            {
                object oFuncName = Marshal.GetDelegateForFunctionPointer(intPtrFuncName, typeof(setBannerImage));
                setBannerImage bSetBannerImage = (setBannerImage)oFuncName;

                string szFilePath = filePath;

                IntPtr vResultData = IntPtr.Zero;

                IntPtr sResult = bSetBannerImage(szFilePath, out vResultData);

                // As in ClearCache, the out value is treated as a numeric code, and only the
                // returned string pointer is freed.
                int success = vResultData.ToInt32();
                String strcode = Marshal.PtrToStringAnsi(sResult);

                // Release memory to OS
                _CSMemFree(sResult);

                if (success == 0) //정상이면 0
                {
                    result.Success = true;
                }
                else
                {
                    result.Success = false;
                    result.ErrorMessage = strcode;
                }
            }
            catch (ArgumentNullException te)
            {
                SCLog.Error("AnySign.SetBanner() 파라미터가 없습니다.");
                throw te;
            }
            catch
            {
                throw new Exception("SetBannerImage 함수 처리에 문제가 있습니다");
            }

            return result;
        }



        /// <summary>
        /// These values mirror the Win32 LoadLibraryEx flag constants and combine bitwise. Only
        /// SEARCH_DLL_LOAD_DIR and SEARCH_DEFAULT_DIRS are used here.
        /// </summary>
        [Flags]
        public enum LibFlags : uint
        {
            DONT_RESOLVE_DLL_REFERENCES = 0x00000001,
            LOAD_IGNORE_CODE_AUTHZ_LEVEL = 0x00000010,
            LOAD_LIBRARY_AS_DATAFILE = 0x00000002,
            LOAD_LIBRARY_AS_DATAFILE_EXCLUSIVE = 0x00000040,
            LOAD_LIBRARY_AS_IMAGE_RESOURCE = 0x00000020,
            LOAD_WITH_ALTERED_SEARCH_PATH = 0x00000008,
            LOAD_LIBRARY_SEARCH_APPLICATION_DIR = 0x00000200,
            LOAD_LIBRARY_SEARCH_DEFAULT_DIRS = 0x00001000,
            LOAD_LIBRARY_SEARCH_DLL_LOAD_DIR = 0x00000100,
            LOAD_LIBRARY_SEARCH_SYSTEM32 = 0x00000800,
            LOAD_LIBRARY_SEARCH_USER_DIRS = 0x00000400
        }

    }
}
