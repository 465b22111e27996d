/*
 * Holds the shared helpers and scan-setting plumbing of the partial WelreLix class: static handles
 * shared between the DLL and the EXE (flow controller, product info, debug log, message queues),
 * struct-to-byte marshalling, Big5 byte-based string slicing, small data holders and the H4 mini
 * LED report settings. The scan path reads the MSTrip and Trip shift arrays from iniScanShift,
 * writes each value back, and publishes them to GlobalVar.ProductInfo.PPCData.
 * RefreshScanParameter then copies per-port table, scan count, CCD shift and Z values from PPCData
 * into GlobalVar.FlowController.Data. SetMutliscanTable loads a per-side multi-scan ini into
 * PPCData, and CalculateTotalPieceIndex turns a PPC id and run count into a piece index using the
 * front piece count.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text;
using System.IO;
using System.Net.Sockets;
using System.Drawing;
using System.Collections.Generic;

using UTModule;
using ObvoRo.CommonDefine;
using ObvoRo.MessageCenter;
using ObvoRo.Others;

namespace ObvoRo {
    public partial class WelreLix {
        /// <summary>
        /// Static but not readonly, so the path can be reassigned at run time.
        /// </summary>
        public static string RdAuthority = "D:\\AOI\\RD.txt";
        /// <summary>
        /// Static holders reached from every part of WelreLix; the scan methods below dereference
        /// FlowController and ProductInfo directly, so both must be assigned before any of them
        /// runs.
        /// </summary>
        public class GlobalVar
        {
            //==== Global Parameters ==========================================================================
            public static volatile UtFlowControl FlowController = null; // Dll跑流程时，需要用到的流程控制类
            public static volatile UtProductInfo ProductInfo = null;                        // Dll跟Exe共用的参数数据类
            /// <summary>
            /// Starts unassigned (null) like the other handles and is declared volatile so a write
            /// from one thread is seen by readers on others.
            /// </summary>
            public static volatile Ut3dDetectorControl ThreeDDectorControl;
            //==================================================================================================
            public static UtLog DebugMsg = Common.DebugMsg;            // DLL与EXE共用的Debug Message列表
            public static UtMessageControl MessageControl = null;     // DLL发送Message给EXE用
            public static UtMessageControl LocalMessageControl = null;// DLL内部用于存储AOI外发Message的队列接口
        }
        /// <summary>
        /// Converts between a marshallable struct and its unmanaged byte image by round-tripping
        /// through a temporary unmanaged buffer.
        /// </summary>
        public class ByteConvert
        {
            /// <summary>
            /// The array length is Marshal.SizeOf, the unmanaged layout size, which can differ from
            /// the managed size when the struct has marshalling attributes.
            /// </summary>
            public static byte[] StructToBytes(object structObj)
            {
                //得到结构体的大小
                int size = System.Runtime.InteropServices.Marshal.SizeOf(structObj);
                //创建byte数组
                byte[] bytes = new byte[size];
                //分配结构体大小的内存空间
                IntPtr structPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
                // StructureToPtr is called with fDeleteOld false because the buffer was just
                // allocated and holds no earlier structure to free; the finally releases the
                // buffer even if marshalling throws.
                try
                {
                    //将结构体拷到分配好的内存空间
                    System.Runtime.InteropServices.Marshal.StructureToPtr(structObj, structPtr, false);
                    //从内存空间拷到byte数组
                    System.Runtime.InteropServices.Marshal.Copy(structPtr, bytes, 0, size);
                }
                finally
                {
                    //释放内存空间
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(structPtr);
                }
                //返回byte数组
                return bytes;
                
            }
            /// <summary>
            /// Reads exactly Marshal.SizeOf(strcutType) bytes from the start of the array, so extra
            /// trailing bytes are ignored; the caller must cast the returned boxed object back to
            /// the struct type.
            /// </summary>
            public static object BytesToStruct(Byte[] bytes, Type strcutType)
            {
                //得到结构体的大小
                int size = System.Runtime.InteropServices.Marshal.SizeOf(strcutType);
                
                //分配结构体大小的内存空间
                IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
                // Declared outside the try so it can be returned after the finally has freed the
                // buffer.
                object obj;
                try
                {
                    //将byte数组拷到分配好的内存空间
                    System.Runtime.InteropServices.Marshal.Copy(bytes, 0, buffer, size);
                    //将内存空间转换为目标结构体
                    obj = Marshal.PtrToStructure(buffer, strcutType);
                }
                finally
                {
                    //释放内存空间
                    Marshal.FreeHGlobal(buffer);
                }
                //返回结构体
                return obj;
            }

        }
        public partial class MyString
        {
            /// <summary>
            /// A null input makes Trim throw; the exception is swallowed and an empty string is
            /// returned instead.
            /// </summary>
            public static string Trim(string bufstr)
            {
                string rt = "";
                try { rt = bufstr.Trim(); }
                catch { }
                return rt;
            }
            /// <summary>
            /// Counts bytes in code page 950, not characters, so a double-byte character counts as
            /// two; the slicing methods below all measure in these bytes.
            /// </summary>
            public static int Length(string bufstr)
            {
                byte[] buf = System.Text.Encoding.GetEncoding(950).GetBytes(bufstr);// Default conver BIG5
                int rt = buf.Length;
                return rt;
            }
            /// <summary>
            /// Takes a 1-based byte start and a byte count. A start below 1 is clamped to 1, a
            /// start past the end returns empty, and a range past the end is clipped; for example
            /// "ABCDE" with start 4 and length 5 gives rtlen 5-4+1 = 2 and returns "DE".
            /// </summary>
            public static string SubString(string bufstr, int stridx, int len)
            {
                byte[] buf = System.Text.Encoding.GetEncoding(950).GetBytes(bufstr);
                int rtlen = len, idx = stridx; if (idx < 1) idx = 1;
                string rt = "";
                // Length re-encodes the string on every call; buf already holds the same bytes.
                if(idx>Length(bufstr)) return rt;
                if(idx+len-1>Length(bufstr)) rtlen = Length(bufstr) - idx + 1;
                rt = System.Text.Encoding.GetEncoding(950).GetString(buf, idx - 1, rtlen);
                return rt;
            }
            /// <summary>
            /// Example: Left("ABCDE", 2) is SubString(…, 1, 2), which returns "AB".
            /// </summary>
            public static string Left(string bufstr, int len)
            {
                return SubString(bufstr, 1, len);
            }
            /// <summary>
            /// A string no longer than len comes back whole; otherwise the start is Length-len+1,
            /// e.g. "ABCDE" with 2 starts at byte 4 and returns "DE".
            /// </summary>
            public static string Right(string bufstr, int len)
            {
                if (Length(bufstr) < len) return bufstr;
                return SubString(bufstr, Length(bufstr) - len + 1, len);
            }
            /// <summary>
            /// Drops the first len bytes: "ABCDE" with 2 becomes SubString(…, 3, 3), which returns
            /// "CDE"; when len equals the length the start lands past the end and the result is
            /// empty.
            /// </summary>
            public static string CutLeft(string bufstr, int len)
            {
                string rt = "";
                if (Length(bufstr) < len) return rt;
                return SubString(bufstr, len + 1, Length(bufstr) - len);
            }
            /// <summary>
            /// Drops the last len bytes: "ABCDE" with 2 becomes SubString(…, 1, 3), which returns
            /// "ABC"; a string shorter than len yields empty.
            /// </summary>
            public static string CutRight(string bufstr, int len)
            {
                string rt = "";
                if (Length(bufstr) < len) return rt;
                return SubString(bufstr, 1, Length(bufstr) - len);
            }
            /// <summary>
            /// ToUpper and ToLower use the current culture's casing rules.
            /// </summary>
            public static string UpperCase(string bufstr)
            {
                return bufstr.ToUpper();
            }
            public static string LowerCase(string bufstr)
            {
                return bufstr.ToLower();
            }
        }

        /// <summary>
        /// Material presence for a whole piece plus one flag per sub-region; the list starts empty
        /// and is not sized here.
        /// </summary>
        public class InMaterialData
        {
            public bool HaveMaterial = false;
            public List<bool> SubRegionHaveMaterial = new List<bool>();
        }
        //============================================================================= MatBatOrder消耗
        private class MatBatOrderRecordUnit
        {
            private string MatNo = "";
            private string BatNo = "";
            private int OrderNo = 0;
            /// <summary>
            /// Expects a field array split from a saved line; unless it has more than three entries
            /// every field keeps its default, and an order number that does not parse as an int
            /// stays 0.
            /// </summary>
            public MatBatOrderRecordUnit(string[] data)
            {
                if (data.Length > 3)
                {
                    MatNo = data[0];
                    BatNo = data[1];
                    int orderno = 0;
                    if (int.TryParse(data[2], out orderno))
                    {
                        OrderNo = orderno;
                    }

                }
            }
            /// <summary>
            /// Joins the three fields with commas, e.g. MatNo "M1", BatNo "B2", OrderNo 5 give
            /// "M1,B2,5", which is the layout the constructor reads back from data[0..2].
            /// </summary>
            public string GetSaveFormat()
            {
                string data = "";
                data = data + MatNo + ",";
                data = data + BatNo + ",";
                data = data + OrderNo;
                return data;
            }
        }

        /// <summary>
        /// Ends in a backslash so a file name can be appended directly.
        /// </summary>
        internal static readonly string CommuDll_DataPath = @"D:\AOI\Communication\Data\";

        //SecsCom Event
        public class SecsCommonEventArgs
        {
            /// <summary>
            /// All fields start at these defaults and are meant to be filled in by whoever raises
            /// the event.
            /// </summary>
            public int commandID = -1;
            public int ErrorNumResult = 2;
            public bool TestData = false;
            public int TotalPieceId = 0;
        }

        public class AoiRecipeAccess
        {
        }

        /// <summary>
        /// Order matters: shift arrays are read from iniScanShift and published to PPCData before
        /// the per-port values are pulled, so PPCData getters see current shifts. The loop runs i =
        /// 0 for Port1 and i = 1 for Port2, so i % 2 is simply i and serves as the PPC index; each
        /// value is then logged.
        /// </summary>
        internal void RefreshScanParameter()
        {
            GlobalVar.DebugMsg.Add("", "", "RefreshScanParameter", "Enter");
            ReadMSTripShift();
            SetMSTripShift();
            ReadTripShift();
            SetTripShift();
            for (int i = 0; i < 2; i++)
            {
                if (i % 2 == 0)
                {
                    GlobalVar.FlowController.Data.Port1_Table_Start = GlobalVar.ProductInfo.PPCData.Get_AutoRun_Table_Start(i % 2);
                    GlobalVar.FlowController.Data.Port1_Table_End = GlobalVar.ProductInfo.PPCData.Get_AutoRun_Table_End(i % 2);
                    GlobalVar.FlowController.Data.Port1_Table_Start_Array = GlobalVar.ProductInfo.PPCData.Get_AutoRun_Table_Start_Array(i % 2);
                    GlobalVar.FlowController.Data.Port1_Table_End_Array = GlobalVar.ProductInfo.PPCData.Get_AutoRun_Table_End_Array(i % 2);
                    GlobalVar.FlowController.Data.Port1_ScanNumber = GlobalVar.ProductInfo.PPCData.Get_AutoRun_ScanNumber(i % 2);
                    GlobalVar.FlowController.Data.Port1_CCD_Shift = GlobalVar.ProductInfo.PPCData.Get_AutoRun_CCD_Shift(i % 2);
                    GlobalVar.FlowController.Data.Port1_Z = GlobalVar.ProductInfo.PPCData.Get_AutoRun_Z_Height(i % 2);
                    GlobalVar.FlowController.Data.Port1_iPPC = i;
                    // The station index is reset to 0 on every refresh for both ports.
                    GlobalVar.FlowController.Data.Port1_iStation = 0;
                    GlobalVar.DebugMsg.Add("", "", "RefreshScanParameter", "Port1_Table_Start " + GlobalVar.FlowController.Data.Port1_Table_Start.ToString());
                    GlobalVar.DebugMsg.Add("", "", "RefreshScanParameter", "Port1_Table_End " + GlobalVar.FlowController.Data.Port1_Table_End.ToString());
                    GlobalVar.DebugMsg.Add("", "", "RefreshScanParameter", "Port1_ScanNumber " + GlobalVar.FlowController.Data.Port1_ScanNumber.ToString());
                    // Arrays are logged element by element, one debug line per entry.
                    for (int index = 0; index < GlobalVar.FlowController.Data.Port1_CCD_Shift.Length; index++)
                        GlobalVar.DebugMsg.Add("", "", "RefreshScanParameter", "Port1_CCD_Shift " + GlobalVar.FlowController.Data.Port1_CCD_Shift[index].ToString());
                    GlobalVar.DebugMsg.Add("", "", "RefreshScanParameter", "Port1_Z " + GlobalVar.FlowController.Data.Port1_Z.ToString());
                    GlobalVar.DebugMsg.Add("", "", "RefreshScanParameter", "Port1_iPPC " + GlobalVar.FlowController.Data.Port1_iPPC.ToString());
                    GlobalVar.DebugMsg.Add("", "", "RefreshScanParameter", "Port1_iStation " + GlobalVar.FlowController.Data.Port1_iStation.ToString());
                    for (int index = 0; index < GlobalVar.FlowController.Data.Port1_Table_Start_Array.Length; index++)
                        GlobalVar.DebugMsg.Add("", "", "RefreshScanParameter", "Port1_Table_Start_Array " + GlobalVar.FlowController.Data.Port1_Table_Start_Array[index].ToString());
                    for (int index = 0; index < GlobalVar.FlowController.Data.Port1_Table_End_Array.Length; index++)
                        GlobalVar.DebugMsg.Add("", "", "RefreshScanParameter", "Port1_Table_End_Array " + GlobalVar.FlowController.Data.Port1_Table_End_Array[index].ToString());
                }
                else
                {
                    // Same sequence as Port1 with PPC index 1.
                    GlobalVar.FlowController.Data.Port2_Table_Start = GlobalVar.ProductInfo.PPCData.Get_AutoRun_Table_Start(i % 2);
                    GlobalVar.FlowController.Data.Port2_Table_End = GlobalVar.ProductInfo.PPCData.Get_AutoRun_Table_End(i % 2);
                    GlobalVar.FlowController.Data.Port2_Table_Start_Array = GlobalVar.ProductInfo.PPCData.Get_AutoRun_Table_Start_Array(i % 2);
                    GlobalVar.FlowController.Data.Port2_Table_End_Array = GlobalVar.ProductInfo.PPCData.Get_AutoRun_Table_End_Array(i % 2);
                    GlobalVar.FlowController.Data.Port2_ScanNumber = GlobalVar.ProductInfo.PPCData.Get_AutoRun_ScanNumber(i % 2);
                    GlobalVar.FlowController.Data.Port2_CCD_Shift = GlobalVar.ProductInfo.PPCData.Get_AutoRun_CCD_Shift(i % 2);
                    GlobalVar.FlowController.Data.Port2_Z = GlobalVar.ProductInfo.PPCData.Get_AutoRun_Z_Height(i % 2);
                    GlobalVar.FlowController.Data.Port2_iPPC = i;
                    GlobalVar.FlowController.Data.Port2_iStation = 0;
                    GlobalVar.DebugMsg.Add("", "", "RefreshScanParameter", "Port2_Table_Start " + GlobalVar.FlowController.Data.Port2_Table_Start.ToString());
                    GlobalVar.DebugMsg.Add("", "", "RefreshScanParameter", "Port2_Table_End " + GlobalVar.FlowController.Data.Port2_Table_End.ToString());
                    GlobalVar.DebugMsg.Add("", "", "RefreshScanParameter", "Port2_ScanNumber " + GlobalVar.FlowController.Data.Port2_ScanNumber.ToString());
                    for (int index = 0; index < GlobalVar.FlowController.Data.Port2_CCD_Shift.Length; index++)
                        GlobalVar.DebugMsg.Add("", "", "RefreshScanParameter", "Port2_CCD_Shift " + GlobalVar.FlowController.Data.Port2_CCD_Shift[index].ToString());
                    GlobalVar.DebugMsg.Add("", "", "RefreshScanParameter", "Port2_Z " + GlobalVar.FlowController.Data.Port2_Z.ToString());
                    GlobalVar.DebugMsg.Add("", "", "RefreshScanParameter", "Port2_iPPC " + GlobalVar.FlowController.Data.Port2_iPPC.ToString());
                    GlobalVar.DebugMsg.Add("", "", "RefreshScanParameter", "Port2_iStation " + GlobalVar.FlowController.Data.Port2_iStation.ToString());
                    for (int index = 0; index < GlobalVar.FlowController.Data.Port2_Table_Start_Array.Length; index++)
                        GlobalVar.DebugMsg.Add("", "", "RefreshScanParameter", "Port2_Table_Start_Array " + GlobalVar.FlowController.Data.Port2_Table_Start_Array[index].ToString());
                    for (int index = 0; index < GlobalVar.FlowController.Data.Port2_Table_End_Array.Length; index++)
                        GlobalVar.DebugMsg.Add("", "", "RefreshScanParameter", "Port2_Table_End_Array " + GlobalVar.FlowController.Data.Port2_Table_End_Array[index].ToString());
                }
            }

        }

        /// <summary>
        /// Overwrites both top and back CCD shift arrays in PPCData in one step.
        /// </summary>
        private void SetCCDTopAndBackShift(float[] _TopShift, float[] _BackShift)
        {
            GlobalVar.ProductInfo.PPCData.TopCCDShift = _TopShift;
            GlobalVar.ProductInfo.PPCData.BackCCDShift = _BackShift;
        }

        // 2023/4/1 增加MutliMSTrip功能
        private void ReadMSTripShift() {
            for (int i = 0; i < MSTripNumber; i++) {
                this.MSTripCCDShiftTop[i] = iniScanShift.ReadFloat("MSTrip", "CCDShiftTop" + i.ToString(), 0f);
                iniScanShift.WriteValue("MSTrip", "CCDShiftTop" + i.ToString(), this.MSTripCCDShiftTop[i]);

                this.MSTripTableShiftTop[i] = iniScanShift.ReadFloat("MSTrip", "TableShiftTop" + i.ToString(), 0f);
                iniScanShift.WriteValue("MSTrip", "TableShiftTop" + i.ToString(), this.MSTripTableShiftTop[i]);

                this.MSTripCCDShiftBack[i] = iniScanShift.ReadFloat("MSTrip", "CCDShiftBack" + i.ToString(), 0f);
                iniScanShift.WriteValue("MSTrip", "CCDShiftBack" + i.ToString(), this.MSTripCCDShiftBack[i]);

                this.MSTripTableShiftBack[i] = iniScanShift.ReadFloat("MSTrip", "TableShiftBack" + i.ToString(), 0f);
                iniScanShift.WriteValue("MSTrip", "TableShiftBack" + i.ToString(), this.MSTripTableShiftBack[i]);

                
            }
        }
        /// <summary>
        /// Publishes the four MSTrip arrays to PPCData; call after ReadMSTripShift so the freshly
        /// read values are the ones passed on.
        /// </summary>
        private void SetMSTripShift() {
            GlobalVar.ProductInfo.PPCData.MSTripCCDShiftTop = this.MSTripCCDShiftTop;
            GlobalVar.ProductInfo.PPCData.MSTripTableShiftTop = this.MSTripTableShiftTop;
            GlobalVar.ProductInfo.PPCData.MSTripCCDShiftBack = this.MSTripCCDShiftBack;
            GlobalVar.ProductInfo.PPCData.MSTripTableShiftBack = this.MSTripTableShiftBack;
        }

        /// <summary>
        /// Same read-then-write-back pattern as ReadMSTripShift, in section "Trip" for
        /// TripShiftItemCount entries; the four arrays need at least that many elements.
        /// </summary>
        private void ReadTripShift()
        {
            for (int i = 0; i < TripShiftItemCount; i++)
            {
                this.CCDShiftTop[i] = iniScanShift.ReadFloat("Trip", "CCDShiftTop" + i.ToString(), 0f);
                iniScanShift.WriteValue("Trip", "CCDShiftTop" + i.ToString(), this.CCDShiftTop[i]);

                this.TableShiftTop[i] = iniScanShift.ReadFloat("Trip", "TableShiftTop" + i.ToString(), 0f);
                iniScanShift.WriteValue("Trip", "TableShiftTop" + i.ToString(), this.TableShiftTop[i]);

                this.CCDShiftBack[i] = iniScanShift.ReadFloat("Trip", "CCDShiftBack" + i.ToString(), 0f);
                iniScanShift.WriteValue("Trip", "CCDShiftBack" + i.ToString(), this.CCDShiftBack[i]);

                this.TableShiftBack[i] = iniScanShift.ReadFloat("Trip", "TableShiftBack" + i.ToString(), 0f);
                iniScanShift.WriteValue("Trip", "TableShiftBack" + i.ToString(), this.TableShiftBack[i]);
            }
        }
        private void SetTripShift()
        {
            GlobalVar.ProductInfo.PPCData.CCDShiftTop = this.CCDShiftTop;
            GlobalVar.ProductInfo.PPCData.TableShiftTop = this.TableShiftTop;
            GlobalVar.ProductInfo.PPCData.CCDShiftBack = this.CCDShiftBack;
            GlobalVar.ProductInfo.PPCData.TableShiftBack = this.TableShiftBack;
        }

        /// <summary>
        /// This flag only affects SetMutliscanTable when EnableControlSetMultiScan is true;
        /// otherwise the ini Enable value decides alone.
        /// </summary>
        public void SetMultiScanEnable(bool Enable)
        {
            GlobalVar.ProductInfo.PPCData.ControlEnableMultiScan = Enable;
        }

        public bool GetMultiScanEnable()
        {
            return GlobalVar.ProductInfo.PPCData.ControlEnableMultiScan;
        }

        /// <summary>
        /// Plain pass-through to PPCData.MultiScanGapMode; no range check is applied to the mode.
        /// </summary>
        internal int GetMultiScanGapMode()
        {
            return GlobalVar.ProductInfo.PPCData.MultiScanGapMode;
        }
        internal void SetMultiScanGapMode(int mode)
        {
            GlobalVar.ProductInfo.PPCData.MultiScanGapMode = mode;
        }
        /// <summary>
        /// An even nID loads the C side from CMultiScan.ini and sets FrontMulteNumber; an odd nID
        /// loads the S side from SMultiScan.ini and sets BackMulteNumber. The file is reread on
        /// every call.
        /// </summary>
        private void SetMutliscanTable(int nID)
        {
            // Copies the instance's control-set switch into PPCData first so both branches below
            // read the current value.
            GlobalVar.ProductInfo.PPCData.EnableControlSetMultiScan = this.EnableControlSetMultiScan;
            GlobalVar.DebugMsg.Add("", "", "SetMutliscanTable", "Use ControlSet MS: " + GlobalVar.ProductInfo.PPCData.EnableControlSetMultiScan);
            GlobalVar.DebugMsg.Add("", "", "SetMutliscanTable", "ControlSet MS: " + GlobalVar.ProductInfo.PPCData.ControlEnableMultiScan);


            if (nID % 2 == 0)
            {
                string path = @"D:\AOI\CMultiScan.ini";
                IniFile ini = new IniFile(path);
                // Defaults when a key is missing: Enable false, ScanHeight 100, scanTripRegions 1,
                // scanTripGap 0, PcsNumber 2.
                GlobalVar.ProductInfo.PPCData.bMSScanCEnable = ini.ReadBool("ScanInfo", "Enable", false);
                GlobalVar.ProductInfo.PPCData.fMSScanCHeight = ini.ReadFloat("ScanInfo", "ScanHeight", 100);
                GlobalVar.ProductInfo.PPCData.nMSScanCTripRegions = ini.ReadInt("ScanInfo", "scanTripRegions", 1);
                GlobalVar.ProductInfo.PPCData.fMSScanCTripGap = ini.ReadFloat("ScanInfo", "scanTripGap", 0);
                GlobalVar.ProductInfo.PPCData.nMSScanCPcsNumber = ini.ReadInt("ScanInfo", "PcsNumber", 2);
                bool bMSEnable = false;
                // With control-set mode on, both the ini Enable and ControlEnableMultiScan must be
                // true; e.g. ini Enable true, PcsNumber 3, ControlEnableMultiScan false gives
                // bMSEnable false, so PcsNumber is forced to 1 and FrontMulteNumber to 1.
                if (GlobalVar.ProductInfo.PPCData.EnableControlSetMultiScan)
                {
                    bMSEnable = GlobalVar.ProductInfo.PPCData.bMSScanCEnable && GlobalVar.ProductInfo.PPCData.ControlEnableMultiScan;
                }
                else
                {
                    bMSEnable = GlobalVar.ProductInfo.PPCData.bMSScanCEnable;
                }
                // bMSScanCEnable keeps the value read from the file even when the effective enable
                // is false; only the piece count is overridden.
                if (!bMSEnable)
                {
                    GlobalVar.ProductInfo.PPCData.nMSScanCPcsNumber = 1;
                }
                if (bMSEnable)
                {
                    FrontMulteNumber = GlobalVar.ProductInfo.PPCData.nMSScanCPcsNumber;
                }
                else
                {
                    FrontMulteNumber = 1;
                }

                GlobalVar.DebugMsg.Add("", "", "SetMutliscanTable", "C Enable: " + GlobalVar.ProductInfo.PPCData.bMSScanCEnable);
                GlobalVar.DebugMsg.Add("", "", "SetMutliscanTable", "C ScanHeight: " + GlobalVar.ProductInfo.PPCData.fMSScanCHeight);
                GlobalVar.DebugMsg.Add("", "", "SetMutliscanTable", "C TripRegions: " + GlobalVar.ProductInfo.PPCData.nMSScanCTripRegions);
                GlobalVar.DebugMsg.Add("", "", "SetMutliscanTable", "C TripGap: " + GlobalVar.ProductInfo.PPCData.fMSScanCTripGap);
                GlobalVar.DebugMsg.Add("", "", "SetMutliscanTable", "C PcsNumber: " + GlobalVar.ProductInfo.PPCData.nMSScanCPcsNumber);
            }
            else
            {
                string path = @"D:\AOI\SMultiScan.ini";
                IniFile ini = new IniFile(path);
                GlobalVar.ProductInfo.PPCData.bMSScanSEnable = ini.ReadBool("ScanInfo", "Enable", false);
                GlobalVar.ProductInfo.PPCData.fMSScanSHeight = ini.ReadFloat("ScanInfo", "ScanHeight", 100);
                GlobalVar.ProductInfo.PPCData.nMSScanSTripRegions = ini.ReadInt("ScanInfo", "scanTripRegions", 1);
                GlobalVar.ProductInfo.PPCData.fMSScanSTripGap = ini.ReadFloat("ScanInfo", "scanTripGap", 0);
                GlobalVar.ProductInfo.PPCData.nMSScanSPcsNumber = ini.ReadInt("ScanInfo", "PcsNumber", 2);
                bool bMSEnable = false;
                // Same enable rule as the C side, applied to the S file values.
                if (GlobalVar.ProductInfo.PPCData.EnableControlSetMultiScan)
                {
                    bMSEnable = GlobalVar.ProductInfo.PPCData.bMSScanSEnable && GlobalVar.ProductInfo.PPCData.ControlEnableMultiScan;
                }
                else
                {
                    bMSEnable = GlobalVar.ProductInfo.PPCData.bMSScanSEnable;
                }
                if (!bMSEnable)
                {
                    GlobalVar.ProductInfo.PPCData.nMSScanSPcsNumber = 1;
                }
                if (bMSEnable)
                {
                    BackMulteNumber = GlobalVar.ProductInfo.PPCData.nMSScanSPcsNumber;
                }
                else
                {
                    BackMulteNumber = 1;
                }

                GlobalVar.DebugMsg.Add("", "", "SetMutliscanTable", "S Enable: " + GlobalVar.ProductInfo.PPCData.bMSScanSEnable);
                GlobalVar.DebugMsg.Add("", "", "SetMutliscanTable", "S ScanHeight: " + GlobalVar.ProductInfo.PPCData.fMSScanSHeight);
                GlobalVar.DebugMsg.Add("", "", "SetMutliscanTable", "S TripRegions: " + GlobalVar.ProductInfo.PPCData.nMSScanSTripRegions);
                GlobalVar.DebugMsg.Add("", "", "SetMutliscanTable", "S TripGap: " + GlobalVar.ProductInfo.PPCData.fMSScanSTripGap);
                GlobalVar.DebugMsg.Add("", "", "SetMutliscanTable", "S PcsNumber: " + GlobalVar.ProductInfo.PPCData.nMSScanSPcsNumber);
            }

        }

        /// <summary>
        /// Always uses the C-side piece count n, whatever the ID; n is 1 when multi-scan is off, so
        /// the result then depends only on ID pairs and PPCtimes. IDs 0 and 1 share slot (ID+2)/2 =
        /// 1, IDs 2 and 3 share slot 2, and every n PPC runs advance by PpcMaxNumber/2 slots.
        /// </summary>
        private int CalculateTotalPieceIndex(int ID, int PPCtimes)
        {
            int n = GlobalVar.ProductInfo.PPCData.nMSScanCPcsNumber;
            if (CalculateTotalPieceIndexFormZero)
            {
                // Example with n 2, PpcMaxNumber 4, ID 1, PPCtimes 3: 3/2 = 1, 1*2 + 3/2 = 3, 3*2
                // - 2 = 4, plus 3%2 = 1 gives 5; with ID 0 and PPCtimes 0 the result is 0.
                return ((PPCtimes / n * (PpcMaxNumber / 2) + ((ID + 2) / 2)) * n - n + PPCtimes % n);
            }
            else
            {
                // Same formula shifted by one, so the same example gives 6 and the first piece is
                // 1.
                return ((PPCtimes / n * (PpcMaxNumber / 2) + ((ID + 2) / 2)) * n - n + 1 + PPCtimes % n);
            }
        }


        //ParamStru to ParamStru2 以追踪到ParamStru数据在传输给alg之前是如何被设置的！
        public void ParamStruCopyToParamStru2(ref ParamStru data, ref ParamStru2 data2)
        {
            // Both are passed by ref so the assignments land in the caller's variables; only the
            // listed fields are copied.
            data2.bAreaScan = data.bAreaScan;
            data2.CCDActivePixel = data.CCDActivePixel;
            data2.fCCD2StartPoint = data.fCCD2StartPoint;
            data2.fCCDStartPoint = data.fCCDStartPoint;
            data2.fCheckWidth = data.fCheckWidth;
            data2.fGroupPitch = data.fGroupPitch;
            data2.fHorOverPixels = data.fHorOverPixels;
            data2.fPixelmm = data.fPixelmm;
            data2.fSubstrateHeight = data.fSubstrateHeight;
            // fSubstrateHeight2 is filled from the same source field as fSubstrateHeight.
            data2.fSubstrateHeight2 = data.fSubstrateHeight;
            data2.fTable2StartPoint = data.fTable2StartPoint;
            data2.fTableStartPoint = data.fTableStartPoint;
            data2.fUnitHPitch = data.fUnitHPitch;
            data2.fUnitVPitch = data.fUnitVPitch;
            data2.nGroupNum = data.nGroupNum;
            data2.nHNum = data.nHNum;
            data2.nOverPixels = data.nOverPixels;
            data2.nSingleRun = data.nSingleRun;
            data2.nVNum = data.nVNum;
            data2.nVView = data.nVView;
        }

        //ParamStru2 to ParamStru
        public void ParamStru2CopyToParamStru(ref ParamStru2 data2, ref ParamStru data)
        {
            // Reverse of the copy above; fSubstrateHeight2 is not read back, and any field not
            // listed keeps its previous value in data.
            data.bAreaScan = data2.bAreaScan;
            data.CCDActivePixel = data2.CCDActivePixel;
            data.fCCD2StartPoint = data2.fCCD2StartPoint;
            data.fCCDStartPoint = data2.fCCDStartPoint;
            data.fCheckWidth = data2.fCheckWidth;
            data.fGroupPitch = data2.fGroupPitch;
            data.fHorOverPixels = data2.fHorOverPixels;
            data.fPixelmm = data2.fPixelmm;
            data.fSubstrateHeight = data2.fSubstrateHeight;
            data.fTable2StartPoint = data2.fTable2StartPoint;
            data.fTableStartPoint = data2.fTableStartPoint;
            data.fUnitHPitch = data2.fUnitHPitch;
            data.fUnitVPitch = data2.fUnitVPitch;
            data.nGroupNum = data2.nGroupNum;
            data.nHNum = data2.nHNum;
            data.nOverPixels = data2.nOverPixels;
            data.nSingleRun = data2.nSingleRun;
            data.nVNum = data2.nVNum;
            data.nVView = data2.nVView;
        }

        /// <summary>
        /// Pairs a report type with the H4 mini LED settings, which start with every output item
        /// selected.
        /// </summary>
        public class ReportSetting
        {
            public ReportType reportType;
            public SpecialSettingH4MiniLed specialH4MiniLed = new SpecialSettingH4MiniLed();
        }
        #region H4MiniLED
        /// <summary>
        /// Report settings for the H4 mini LED layout: OutputItem holds indices into ItemName
        /// choosing which columns are output, and SortLedOrder holds X/Y points loaded from or
        /// saved to a CSV.
        /// </summary>
        public class SpecialSettingH4MiniLed
        {
            public List<PointF> SortLedOrder = new List<PointF>();
            public List<int> OutputItem = new List<int>();
            /// <summary>
            /// Fourteen column names; their positions are the indices stored in OutputItem and used
            /// by ItemXIndex and ItemYIndex.
            /// </summary>
            public string[] ItemName = new string[] {"2DCode", 
                "ViewId",
                "No",
                "SROWidth",
                "SROHeight",
                "PadToSROshiftX",
                "PadToSROshiftY",
                "PadGap",
                "PadWidth",
                "PadToFIDIX",
                "PadToFIDIY",
                "OK/NG",
                "PadToNearetFIDIX",
                "PadToNearetFIDIY",
            };

            public SpecialSettingH4MiniLed()
            {
                OutputItemDefault();
            }

            /// <summary>
            /// Appends 0 to 13 without clearing, so calling it again on an existing list duplicates
            /// the indices.
            /// </summary>
            public void OutputItemDefault()
            {
                for (int i = 0; i < ItemName.Length; i++)
                {
                    OutputItem.Add(i);
                }
            }

            /// <summary>
            /// Produces e.g. "0,1,2," with a trailing comma; GetOutputItemFromString drops the
            /// empty last token, so the two round-trip.
            /// </summary>
            public string GetOutputItemSaveString()
            {
                string data = "";
                for (int i = 0; i < OutputItem.Count; i++)
                {
                    data += OutputItem[i].ToString() + ",";
                }
                return data;
            }
            /// <summary>
            /// Clears first, then parses each comma token; on the first bad token parsing stops,
            /// items already added stay, and an empty result becomes [0]. "3,x,5" gives [3], "x"
            /// gives [0], while an empty string raises no exception and leaves the list empty. A
            /// null input throws inside the try and also yields [0].
            /// </summary>
            public void GetOutputItemFromString(string data)
            {
                string[] keywords = null;
                OutputItem.Clear();
                try
                {
                    char[] splitter = { ',' };
                    keywords = data.Split(splitter, StringSplitOptions.RemoveEmptyEntries);
                    for (int i = 0; i < keywords.Length; i++)
                    {
                        OutputItem.Add(Convert.ToInt32(keywords[i]));
                    }
                }
                catch (Exception)
                {
                    if (OutputItem.Count == 0)
                    {
                        OutputItem.Add(0);
                    }
                }
            }


            /// <summary>
            /// A bare file name; callers combine it with a directory before passing it to the load
            /// and save methods.
            /// </summary>
            public static readonly string SortLedOrderFileName = "SortLedOrder.csv";

            /// <summary>
            /// Static and writable, so changing them affects every instance; they point at
            /// PadToFIDIX and PadToFIDIY in ItemName.
            /// </summary>
            public static int ItemXIndex = 9;// "PadToFIDIX"
            public static int ItemYIndex = 10;//"PadToFIDIY"

            /// <summary>
            /// A missing file returns with the current points untouched; otherwise the list is
            /// cleared and any read or parse failure silently ends loading, keeping points added so
            /// far.
            /// </summary>
            public void SortLedOrderLoadCsvFile(string FileName, int ItemCount, int XId, int YId)
            {
                if (!File.Exists(FileName))
                {
                    return;
                }
                SortLedOrder.Clear();
                try
                {
                    StreamReader streamReader = new StreamReader(FileName, Encoding.Default);
                    string totalLine = streamReader.ReadToEnd();
                    char[] splitter = { ',' };
                    // The whole file is split on commas only, so tokens form one flat sequence
                    // regardless of line breaks and each record is ItemCount consecutive tokens.
                    string[] columnDatas = totalLine.Split(splitter, StringSplitOptions.RemoveEmptyEntries);
                    streamReader.Close();
                    // Guards the division below; a non-positive count is treated as one token per
                    // record.
                    if (ItemCount <= 0) { ItemCount = 1; }

                    // Incomplete trailing records are dropped by integer division. Example: tokens
                    // 1,2,3,4 with ItemCount 2, XId 0, YId 1 give points (1,2) and (3,4), which is
                    // the layout SortLedOrderSaveCsvFile writes.
                    int totalCount = columnDatas.Length / ItemCount;
                    for (int i = 0; i < totalCount; i++)
                    {
                        float x = (float)Convert.ToDouble(columnDatas[i * ItemCount + XId]);
                        float y = (float)Convert.ToDouble(columnDatas[i * ItemCount + YId]);
                        PointF p = new PointF(x,y);
                        SortLedOrder.Add(p);
                    }
                }
                catch (Exception)
                {
                }
            }
            /// <summary>
            /// Overwrites the file with every point as "X,Y," on a single line in the system
            /// default encoding; reload it with ItemCount 2, XId 0 and YId 1.
            /// </summary>
            public void SortLedOrderSaveCsvFile(string FileName)
            {
                StreamWriter sw = new StreamWriter(FileName, false, Encoding.Default);
                for (int i = 0; i < SortLedOrder.Count; i++)
                {
                    sw.Write(SortLedOrder[i].X.ToString() + "," + SortLedOrder[i].Y.ToString() + ",");
                }
                sw.Close();
            }


        }
        #endregion H4MiniLED
    }
}
