using System;
using System.Runtime.InteropServices;
using LorlaRel.RTL;

namespace LorlaRel.NDK
{
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    internal class DRAROVEL_GDALLib
    {
        private IntPtr pLibHandle;
        private bool libLoaded;

        public IntPtr GDALAllRegisterProc;
        public IntPtr GDALOpenProc;
        public IntPtr GDALCloseProc;
        public IntPtr GDALCreateProc;
        public IntPtr GDALComputeRasterMinMaxProc;
        public IntPtr GDALGetDriverLongNameProc;
        public IntPtr GDALGetDriverShortNameProc;
        public IntPtr GDALGetBlockSizeProc;
        public IntPtr GDALGetColorEntryProc;
        public IntPtr GDALSetColorEntryProc;
        public IntPtr GDALGetColorEntryCountProc;
        public IntPtr GDALGetColorIntNameProc;
        public IntPtr GDALGetDataTypeSizeProc;
        public IntPtr GDALGetDatasetDriverProc;
        public IntPtr GDALGetDriverByNameProc;
        public IntPtr GDALGetDriverProc;
        public IntPtr GDALGetDriverCountProc;
        public IntPtr GDALGetGCPProjectionProc;
        public IntPtr GDALGetGeoTransformProc;
        public IntPtr GDALSetGeoTransformProc;
        public IntPtr GDALGetMetadataProc;
        public IntPtr GDALGetMetadataItemProc;
        public IntPtr GDALGetProjectionRefProc;
        public IntPtr GDALSetProjectionProc;
        public IntPtr GDALGetRasterBandProc;
        public IntPtr GDALGetRasterBandXSizeProc;
        public IntPtr GDALGetRasterBandYSizeProc;
        public IntPtr GDALGetRasterColorIntProc;
        public IntPtr GDALGetRasterColorTableProc;
        public IntPtr GDALCreateColorTableProc;
        public IntPtr GDALGetRasterCountProc;
        public IntPtr GDALGetRasterDataTypeProc;
        public IntPtr GDALGetDataTypeNameProc;
        public IntPtr GDALGetRasterMaximumProc;
        public IntPtr GDALGetRasterMinimumProc;
        public IntPtr GDALGetRasterNoDataValueProc;
        public IntPtr GDALSetRasterNoDataValueProc;
        public IntPtr GDALGetRasterXSizeProc;
        public IntPtr GDALGetRasterYSizeProc;
        public IntPtr GDALRasterIOProc;
        public IntPtr CSLFetchBooleanProc;
        public IntPtr CSLCountProc;
        public IntPtr CSLGetFieldProc;
        public IntPtr CPLGetLastErrorMsgProc;

        public DRAROVEL_GDALLib()
            : base()
        {
            libLoaded = false;
        }

        public bool LoadDLL(String _dllPath)
        {
            if (libLoaded) return libLoaded;
            try 
            {
                pLibHandle = __Global.LoadLibraryWithinHinstance(_dllPath);
                if (pLibHandle == IntPtr.Zero) __Global.Abort();

                LoadFunctions(out GDALAllRegisterProc, "GDALAllRegister");
                LoadFunctions(out GDALCloseProc, "GDALClose");
                LoadFunctions(out GDALCreateProc, "GDALCreate");
                LoadFunctions(out GDALComputeRasterMinMaxProc, "GDALComputeRasterMinMax");
                LoadFunctions(out GDALGetDriverLongNameProc, "GDALGetDriverLongName");
                LoadFunctions(out GDALGetDriverShortNameProc, "GDALGetDriverShortName");
                LoadFunctions(out GDALGetBlockSizeProc, "GDALGetBlockSize");
                LoadFunctions(out GDALGetColorEntryProc, "GDALGetColorEntry");
                LoadFunctions(out GDALSetColorEntryProc, "GDALSetColorEntry");
                LoadFunctions(out GDALCreateColorTableProc, "GDALCreateColorTable");
                LoadFunctions(out GDALGetColorEntryCountProc, "GDALGetColorEntryCount");
                LoadFunctions(out GDALGetColorIntNameProc, "GDALGetColorInterpretationName");
                LoadFunctions(out GDALGetDataTypeSizeProc, "GDALGetDataTypeSize");
                LoadFunctions(out GDALGetDataTypeNameProc, "GDALGetDataTypeName");
                LoadFunctions(out GDALGetDatasetDriverProc, "GDALGetDatasetDriver");
                LoadFunctions(out GDALGetDriverByNameProc, "GDALGetDriverByName");
                LoadFunctions(out GDALGetDriverProc, "GDALGetDriver");
                LoadFunctions(out GDALGetDriverCountProc, "GDALGetDriverCount");
                LoadFunctions(out GDALGetGCPProjectionProc, "GDALGetGCPProjection");
                LoadFunctions(out GDALGetGeoTransformProc, "GDALGetGeoTransform");
                LoadFunctions(out GDALSetGeoTransformProc, "GDALSetGeoTransform");
                LoadFunctions(out GDALGetMetadataProc, "GDALGetMetadata");
                LoadFunctions(out GDALGetMetadataItemProc, "GDALGetMetadataItem");
                LoadFunctions(out GDALGetProjectionRefProc, "GDALGetProjectionRef");
                LoadFunctions(out GDALSetProjectionProc, "GDALSetProjection");
                LoadFunctions(out GDALGetRasterBandProc, "GDALGetRasterBand");
                LoadFunctions(out GDALGetRasterBandXSizeProc, "GDALGetRasterBandXSize");
                LoadFunctions(out GDALGetRasterBandYSizeProc, "GDALGetRasterBandYSize");
                LoadFunctions(out GDALGetRasterColorIntProc, "GDALGetRasterColorInterpretation");
                LoadFunctions(out GDALGetRasterColorTableProc, "GDALGetRasterColorTable");
                LoadFunctions(out GDALGetRasterCountProc, "GDALGetRasterCount");
                LoadFunctions(out GDALGetRasterDataTypeProc, "GDALGetRasterDataType");
                LoadFunctions(out GDALGetRasterMaximumProc, "GDALGetRasterMaximum");
                LoadFunctions(out GDALGetRasterMinimumProc, "GDALGetRasterMinimum");
                LoadFunctions(out GDALGetRasterNoDataValueProc, "GDALGetRasterNoDataValue");
                LoadFunctions(out GDALSetRasterNoDataValueProc, "GDALSetRasterNoDataValue");
                LoadFunctions(out GDALGetRasterXSizeProc, "GDALGetRasterXSize");
                LoadFunctions(out GDALGetRasterYSizeProc, "GDALGetRasterYSize");
                LoadFunctions(out GDALOpenProc, "GDALOpen");
                LoadFunctions(out GDALRasterIOProc, "GDALRasterIO");
                LoadFunctions(out CSLFetchBooleanProc, "CSLFetchBoolean");
                LoadFunctions(out CSLCountProc, "CSLCount");
                LoadFunctions(out CSLGetFieldProc, "CSLGetField");
                LoadFunctions(out CPLGetLastErrorMsgProc, "CPLGetLastErrorMsg");

                libLoaded = true; 
            }
            catch (Exception)
            {
                libLoaded = false;
            }
            return libLoaded;
        }

        private int LengthInternal(String a) {
          if(a!=null)
            return a.Length-1;
          else
            return -1;   
       }

        private String ClearName(String str)
        {
            int i;
            String result;
            #if !COMPACT_FRAMEWORK
            if (DRAROVEL_EnvironmentInfo.Is32)
            {
                result = str;
            }
            else { // x64 fix
            #endif
            result="";
            i = __Global.StringFirst();
            int num = LengthInternal(str);
            for (; i <= num; i++)
            {
                if ((i == __Global.StringFirst()) && (str[i] == '_'))
                    continue;
                else
                    if (__Global.CharInSet(str[i], new Set<Char>(new byte[]{0, 0, 0, 0, 0, 0, 0, 0, 254, 255, 255, 135, 254, 255, 255, 7})))
                    result += new String(str[i], 1); 
            }
            #if !COMPACT_FRAMEWORK
            }
            #endif
            return result;
        }

        private void LoadFunctions(out IntPtr target, string name)
        {
            target = __Global.GetProcAddress(pLibHandle, ClearName(name));
            #if !COMPACT_FRAMEWORK
            if (target == IntPtr.Zero) __Global.Abort();
            #endif
        }

        #region External functions

        [DllImport("gdal200.dll",
         EntryPoint = "GDALAllRegister",
         CharSet = CharSet.Ansi,
         CallingConvention = CallingConvention.StdCall),
         System.Security.SuppressUnmanagedCodeSecurity()]
        public extern static void GDALAllRegister();

        [DllImport("gdal200.dll",
         EntryPoint = "GDALOpen",
         CharSet = CharSet.Ansi,
         CallingConvention = CallingConvention.StdCall),
         System.Security.SuppressUnmanagedCodeSecurity()]
        public extern static IntPtr GDALOpen(
            [MarshalAs(UnmanagedType.LPStr)] 
            String _pszFilename,
            int _eAccess);

        [DllImport("gdal200.dll",
         EntryPoint = "GDALCreate",
         CharSet = CharSet.Ansi,
         CallingConvention = CallingConvention.StdCall),
         System.Security.SuppressUnmanagedCodeSecurity()]
        public extern static IntPtr GDALCreate(
            IntPtr _hDriver, 
            [MarshalAs(UnmanagedType.LPStr)] 
            String _pszFilename,
            int _nXSize, 
            int _nYSize, 
            int _nBands, 
            int _eBandType, 
            IntPtr _papszParmList);

        [DllImport("gdal200.dll",
         EntryPoint = "GDALCreateCopy",
         CharSet = CharSet.Ansi,
         CallingConvention = CallingConvention.StdCall),
         System.Security.SuppressUnmanagedCodeSecurity()]
        public extern static IntPtr GDALCreateCopy(
            IntPtr _hDriver,
            [MarshalAs(UnmanagedType.LPStr)] 
            string _pszFilename, 
            IntPtr _hSrcDS, 
            int _bStrict, 
            IntPtr _papszOptions,
            T_GDALProgressFunc _pfnProgress,
            IntPtr _pProgressData);

        [DllImport("gdal200.dll",
         EntryPoint = "GDALGetDataTypeSize",
         CharSet = CharSet.Ansi,
         CallingConvention = CallingConvention.StdCall),
         System.Security.SuppressUnmanagedCodeSecurity()]
        public extern static int GDALGetDataTypeSize(int _eDataType);

        [DllImport("gdal200.dll",
         EntryPoint = "GDALGetMetadata",
         CharSet = CharSet.Ansi,
         CallingConvention = CallingConvention.StdCall),
         System.Security.SuppressUnmanagedCodeSecurity()]
        public extern static IntPtr GDALGetMetadata(IntPtr _hDataset, [MarshalAs(UnmanagedType.LPStr)] 
        String _pszDomain);

        [DllImport("gdal200.dll",
         EntryPoint = "GDALGetMetadataItem",
         CharSet = CharSet.Ansi,
         CallingConvention = CallingConvention.StdCall),
         System.Security.SuppressUnmanagedCodeSecurity()]
        public extern static IntPtr GDALGetMetadataItem(
            IntPtr _hObject,
            [MarshalAs(UnmanagedType.LPStr)]  
            String _pszName, 
            [MarshalAs(UnmanagedType.LPStr)] 
            String _pszDomain);

        [DllImport("gdal200.dll",
         EntryPoint = "GDALGetDatasetDriver",
         CharSet = CharSet.Ansi,
         CallingConvention = CallingConvention.StdCall),
         System.Security.SuppressUnmanagedCodeSecurity()]
        public extern static IntPtr GDALGetDatasetDriver(IntPtr _hDataset);

        [DllImport("gdal200.dll",
        EntryPoint = "GDALGetDriverByName",
        CharSet = CharSet.Ansi,
        CallingConvention = CallingConvention.StdCall),
        System.Security.SuppressUnmanagedCodeSecurity()]
        public extern static IntPtr GDALGetDriverByName(
            [MarshalAs(UnmanagedType.LPStr)] 
            String _name);

        [DllImport("gdal200.dll",
         EntryPoint = "GDALGetDriver",
         CharSet = CharSet.Ansi,
         CallingConvention = CallingConvention.StdCall),
         System.Security.SuppressUnmanagedCodeSecurity()]
        public extern static IntPtr GDALGetDriver(int _index);

        [DllImport("gdal200.dll",
        EntryPoint = "GDALGetDriverCount",
        CharSet = CharSet.Ansi,
        CallingConvention = CallingConvention.StdCall),
        System.Security.SuppressUnmanagedCodeSecurity()]
        public extern static int GDALGetDriverCount();

        [DllImport("gdal200.dll",
         EntryPoint = "GDALClose",
         CharSet = CharSet.Ansi,
         CallingConvention = CallingConvention.StdCall),
         System.Security.SuppressUnmanagedCodeSecurity()]
        public extern static void GDALClose(IntPtr _hDataset);

        [DllImport("gdal200.dll",
         EntryPoint = "GDALGetRasterXSize",
         CharSet = CharSet.Ansi,
         CallingConvention = CallingConvention.StdCall),
         System.Security.SuppressUnmanagedCodeSecurity()]
        public extern static int GDALGetRasterXSize(IntPtr _hDataset);

        [DllImport("gdal200.dll",
         EntryPoint = "GDALGetRasterYSize",
         CharSet = CharSet.Ansi,
         CallingConvention = CallingConvention.StdCall),
         System.Security.SuppressUnmanagedCodeSecurity()]
        public extern static int GDALGetRasterYSize(IntPtr _hDataset);

        [DllImport("gdal200.dll",
         EntryPoint = "GDALGetRasterCount",
         CharSet = CharSet.Ansi,
         CallingConvention = CallingConvention.StdCall),
         System.Security.SuppressUnmanagedCodeSecurity()]
        public extern static int GDALGetRasterCount(IntPtr _hDataset);

        [DllImport("gdal200.dll",
         EntryPoint = "GDALGetRasterBand",
         CharSet = CharSet.Ansi,
         CallingConvention = CallingConvention.StdCall),
         System.Security.SuppressUnmanagedCodeSecurity()]
        public extern static IntPtr GDALGetRasterBand(IntPtr _hDataset, int _nBandId);

        [DllImport("gdal200.dll",
         EntryPoint = "GDALGetProjectionRef",
         CharSet = CharSet.Ansi,
         CallingConvention = CallingConvention.StdCall),
         System.Security.SuppressUnmanagedCodeSecurity()]
        public extern static IntPtr GDALGetProjectionRef(IntPtr _hDataset);

        [DllImport("gdal200.dll",
         EntryPoint = "GDALSetProjection",
         CharSet = CharSet.Ansi,
         CallingConvention = CallingConvention.StdCall),
         System.Security.SuppressUnmanagedCodeSecurity()]
        public extern static int GDALSetProjection(IntPtr _hDataset, 
            [MarshalAs(UnmanagedType.LPStr)] 
        String _pszProjection);

        [DllImport("gdal200.dll",
         EntryPoint = "GDALGetGeoTransform",
         CharSet = CharSet.Ansi,
         CallingConvention = CallingConvention.StdCall),
         System.Security.SuppressUnmanagedCodeSecurity()]
        public extern static int GDALGetGeoTransform(IntPtr _hDataset, IntPtr _padfTransform);

        [DllImport("gdal200.dll",
         EntryPoint = "GDALSetGeoTransform",
         CharSet = CharSet.Ansi,
         CallingConvention = CallingConvention.StdCall),
         System.Security.SuppressUnmanagedCodeSecurity()]
        public extern static int GDALSetGeoTransform(IntPtr _hDataset, 
        IntPtr _padfTransform);

        [DllImport("gdal200.dll",
         EntryPoint = "GDALGetGCPProjection",
         CharSet = CharSet.Ansi,
         CallingConvention = CallingConvention.StdCall),
         System.Security.SuppressUnmanagedCodeSecurity()]
        public extern static IntPtr GDALGetGCPProjection(IntPtr _hDataset);

        [DllImport("gdal200.dll",
         EntryPoint = "GDALGetGCPCount",
         CharSet = CharSet.Ansi,
         CallingConvention = CallingConvention.StdCall),
         System.Security.SuppressUnmanagedCodeSecurity()]
        public extern static int GDALGetGCPCount(IntPtr _hDataset);

        [DllImport("gdal200.dll",
         EntryPoint = "GDALGetGCPs",
         CharSet = CharSet.Ansi,
         CallingConvention = CallingConvention.StdCall),
         System.Security.SuppressUnmanagedCodeSecurity()]
        public extern static IntPtr GDALGetGCPs(IntPtr _hDataset);

        [DllImport("gdal200.dll",
         EntryPoint = "GDALGCPsToGeoTransform",
         CharSet = CharSet.Ansi,
         CallingConvention = CallingConvention.StdCall),
         System.Security.SuppressUnmanagedCodeSecurity()]
        public extern static int GDALGCPsToGeoTransform(
            int _nGCPCount, 
            IntPtr _asGCPs,
            IntPtr _padfTransform, 
            int _bApproxOK);

        [DllImport("gdal200.dll",
        EntryPoint = "GDALGetDriverShortName",
        CharSet = CharSet.Ansi,
        CallingConvention = CallingConvention.StdCall),
        System.Security.SuppressUnmanagedCodeSecurity()]
        public extern static IntPtr GDALGetDriverShortName(IntPtr _hDriver);

        [DllImport("gdal200.dll",
        EntryPoint = "GDALGetDriverLongName",
        CharSet = CharSet.Ansi,
        CallingConvention = CallingConvention.StdCall),
        System.Security.SuppressUnmanagedCodeSecurity()]
        public extern static IntPtr GDALGetDriverLongName(IntPtr _hDriver);

        [DllImport("gdal200.dll",
        EntryPoint = "GDALGetRasterDataType",
        CharSet = CharSet.Ansi,
        CallingConvention = CallingConvention.StdCall),
        System.Security.SuppressUnmanagedCodeSecurity()]
        public extern static int GDALGetRasterDataType(IntPtr _hBand);

        [DllImport("gdal200.dll",
        EntryPoint = "GDALGetDataTypeName",
        CharSet = CharSet.Ansi,
        CallingConvention = CallingConvention.StdCall),
        System.Security.SuppressUnmanagedCodeSecurity()]
        public extern static IntPtr GDALGetDataTypeName(int _eDataType);

        [DllImport("gdal200.dll",
         EntryPoint = "GDALGetBlockSize",
         CharSet = CharSet.Ansi,
         CallingConvention = CallingConvention.StdCall),
         System.Security.SuppressUnmanagedCodeSecurity()]
        public extern static void GDALGetBlockSize(IntPtr _hBand, IntPtr _pnXSize, IntPtr _pnYSize);

        [DllImport("gdal200.dll",
         EntryPoint = "GDALGetRasterBandXSize",
         CharSet = CharSet.Ansi,
         CallingConvention = CallingConvention.StdCall),
         System.Security.SuppressUnmanagedCodeSecurity()]
        public extern static int GDALGetRasterBandXSize(IntPtr _hBand);

        [DllImport("gdal200.dll",
         EntryPoint = "GDALGetRasterBandYSize",
         CharSet = CharSet.Ansi,
         CallingConvention = CallingConvention.StdCall),
         System.Security.SuppressUnmanagedCodeSecurity()]
        public extern static int GDALGetRasterBandYSize(IntPtr _hBand);

        [DllImport("gdal200.dll",
        EntryPoint = "GDALCreateColorTable",
        CharSet = CharSet.Ansi,
        CallingConvention = CallingConvention.Cdecl),
        System.Security.SuppressUnmanagedCodeSecurity()]
        public extern static IntPtr GDALCreateColorTable(int _eColorInterp);

        [DllImport("gdal200.dll",
        EntryPoint = "GDALGetRasterColorInterpretation",
        CharSet = CharSet.Ansi,
        CallingConvention = CallingConvention.StdCall),
        System.Security.SuppressUnmanagedCodeSecurity()]
        public extern static int GDALGetRasterColorInterpretation(IntPtr _hBand);

        [DllImport("gdal200.dll",
        EntryPoint = "GDALGetRasterColorTable",
        CharSet = CharSet.Ansi,
        CallingConvention = CallingConvention.StdCall),
        System.Security.SuppressUnmanagedCodeSecurity()]
        public extern static IntPtr GDALGetRasterColorTable(IntPtr _hBand);

        [DllImport("gdal200.dll",
         EntryPoint = "GDALGetRasterMaximum",
         CharSet = CharSet.Ansi,
         CallingConvention = CallingConvention.StdCall),
         System.Security.SuppressUnmanagedCodeSecurity()]
        public extern static double GDALGetRasterMaximum(IntPtr _hBand, int _pbSuccess);

        [DllImport("gdal200.dll",
         EntryPoint = "GDALGetRasterMinimum",
         CharSet = CharSet.Ansi,
         CallingConvention = CallingConvention.StdCall),
         System.Security.SuppressUnmanagedCodeSecurity()]
        public extern static double GDALGetRasterMinimum(IntPtr _hBand, int _pbSuccess);

        [DllImport("gdal200.dll",
         EntryPoint = "GDALComputeRasterMinMax",
         CharSet = CharSet.Ansi,
         CallingConvention = CallingConvention.StdCall),
         System.Security.SuppressUnmanagedCodeSecurity()]
        public extern static void GDALComputeRasterMinMax(IntPtr _hBand, int _bApproxOK,
            IntPtr _adfMinMax);

        [DllImport("gdal200.dll",
         EntryPoint = "GDALRasterIO",
         CharSet = CharSet.Ansi,
         CallingConvention = CallingConvention.StdCall),
         System.Security.SuppressUnmanagedCodeSecurity()]
        public extern static int GDALRasterIO(IntPtr _hRBand, int _eRWFlag, int _nXOff, int _nYOff,
            int _nXSize, int _nYSize, IntPtr _pBuffer,
            int _nBufXSize, int _nBufYSize, int _eBufType, int _nPixelSpace, int _nLineSpace);

        [DllImport("gdal200.dll",
        EntryPoint = "GDALGetRasterNoDataValue",
        CharSet = CharSet.Ansi,
        CallingConvention = CallingConvention.StdCall),
        System.Security.SuppressUnmanagedCodeSecurity()]
        public extern static double GDALGetRasterNoDataValue(IntPtr _hRBand, int _pbSuccess);

        [DllImport("gdal200.dll",
        EntryPoint = "GDALSetRasterNoDataValue",
        CharSet = CharSet.Ansi,
        CallingConvention = CallingConvention.StdCall),
        System.Security.SuppressUnmanagedCodeSecurity()]
        public extern static int GDALSetRasterNoDataValue(
            IntPtr _hRBand, double _pvalue);

        [DllImport("gdal200.dll",
        EntryPoint = "GDALGetColorEntryCount",
        CharSet = CharSet.Ansi,
        CallingConvention = CallingConvention.StdCall),
        System.Security.SuppressUnmanagedCodeSecurity()]
        public extern static int GDALGetColorEntryCount(IntPtr _hColorTable);

        [DllImport("gdal200.dll",
        EntryPoint = "GDALSetColorEntry",
        CharSet = CharSet.Ansi,
        CallingConvention = CallingConvention.StdCall),
        System.Security.SuppressUnmanagedCodeSecurity()]
        public extern static void GDALSetColorEntry(IntPtr _hColorTable, int _nTabIndex, IntPtr _entry);

        [DllImport("gdal200.dll",
        EntryPoint = "GDALGetColorEntry",
        CharSet = CharSet.Ansi,
        CallingConvention = CallingConvention.StdCall),
        System.Security.SuppressUnmanagedCodeSecurity()]
        public extern static IntPtr GDALGetColorEntry(IntPtr _hColorTable, int _nTabIndex);

        [DllImport("gdal200.dll",
        EntryPoint = "GDALGetColorInterpretationName",
        CharSet = CharSet.Ansi,
        CallingConvention = CallingConvention.Cdecl),
        System.Security.SuppressUnmanagedCodeSecurity()]
        public extern static IntPtr GDALGetColorInterpretationName(int _eColorInterp);

        [DllImport("gdal200.dll",
        EntryPoint = "CSLFetchBoolean",
        CharSet = CharSet.Ansi,
        CallingConvention = CallingConvention.Cdecl),
        System.Security.SuppressUnmanagedCodeSecurity()]
        public extern static int CSLFetchBoolean(IntPtr _papszStrList,
            [MarshalAs(UnmanagedType.LPStr)]
        String _pszKey, int _bDefault);

        [DllImport("gdal200.dll",
        EntryPoint = "CSLCount",
        CharSet = CharSet.Ansi,
        CallingConvention = CallingConvention.Cdecl),
        System.Security.SuppressUnmanagedCodeSecurity()]
        public extern static int CSLCount(IntPtr _papszStrList);

        [DllImport("gdal200.dll",
        EntryPoint = "CSLGetField",
        CharSet = CharSet.Ansi,
        CallingConvention = CallingConvention.Cdecl),
        System.Security.SuppressUnmanagedCodeSecurity()]
        public extern static IntPtr CSLGetField(IntPtr _papszStrList, int _iField);

        [DllImport("gdal200.dll",
        EntryPoint = "CPLGetLastErrorMsg",
        CharSet = CharSet.Ansi,
        CallingConvention = CallingConvention.StdCall),
        System.Security.SuppressUnmanagedCodeSecurity()]
        public extern static IntPtr CPLGetLastErrorMsg();

        [DllImport("gdal200.dll",
        EntryPoint = "CPLSetConfigOption",
        CharSet = CharSet.Ansi,
        CallingConvention = CallingConvention.StdCall),
        System.Security.SuppressUnmanagedCodeSecurity()]
        public extern static void CPLSetConfigOption(
            [MarshalAs(UnmanagedType.LPStr)]
            String _pszKey,
            [MarshalAs(UnmanagedType.LPStr)] 
            String _pszVal);

        [DllImport("gdal200.dll",
        EntryPoint = "CSLAddString",
        CharSet = CharSet.Ansi,
        CallingConvention = CallingConvention.Cdecl),
        System.Security.SuppressUnmanagedCodeSecurity()]
        public extern static IntPtr CSLAddString(IntPtr _papszStrList,
            [MarshalAs(UnmanagedType.LPStr)]
        String _pszNewString);

        [DllImport("gdal200.dll",
        EntryPoint = "CSLDestroy",
        CharSet = CharSet.Ansi,
        CallingConvention = CallingConvention.StdCall),
        System.Security.SuppressUnmanagedCodeSecurity()]
        public extern static void CSLDestroy(IntPtr _papszStrList);

        #endregion
    }
}
