/*
 * Stores per-product scan settings and turns them into the positions an automatic run moves to:
 * table start and end, CCD axis offsets, Z height and the number of views per scan. UtProductInfo
 * clamps the slot count to at least one and builds a UtProductData whose arrays have that length;
 * callers then fill its fields and properties in place. The table end, start array, scan number
 * and CCD shift getters use the Scan C settings when the ID is even and the Scan S settings when
 * it is odd, and all of them decide multi-scan mode with the same flag rule. In multi-scan mode
 * each returned array holds ViewCount entries per trip region, stored trip by trip, with per-trip
 * and per-view offsets added. InspResultTexts is a newline-joined text buffer that clears itself
 * once it grows past ten lines.
 */
using System;
using System.Linq;
using System.Timers;

namespace ObvoRo
{
    namespace Others
    {


        public class UtProductInfo
        {


            #region 片來源碼跟製令單
            /// <summary>
            /// Holds part, lot and serial number strings with a front/back value and a serial
            /// count; it has no behaviour beyond its defaults.
            /// </summary>
            public class UtVSData
            {
                public string PartNumber { get; set; }
                public string LotNumber { get; set; }
                public string SerialNumber { get; set; }
                public int FrontBack { get; set; }
                public int SerialNumberCount { get; set; }
               
                /// <summary>
                /// Strings start empty rather than null and FrontBack starts at 1, so a new
                /// instance can be read or concatenated without null checks.
                /// </summary>
                public UtVSData()
                {
                    PartNumber = "";
                    LotNumber = "";
                    SerialNumber = "";
                    SerialNumberCount = 0;
                    FrontBack = 1;
                }
            }

            #region 產品資訊資料儲存器
            /// 產品資訊資料儲存器
            public class UtProductData
            {
                /// <summary>
                /// Slot count used to size the per-ID arrays; every ID passed to the getters must
                /// lie in 0..PpcMaxNum-1, or the array reads throw IndexOutOfRangeException.
                /// </summary>
                private int PpcMaxNum;

                /// <summary>
                /// Per-view overlap in millimetres. Each Get_AutoRun_CCD_Shift call resets it and
                /// recomputes it, and it stays 0 when neither overlap case in that method applies.
                /// </summary>
                private float fOver = 0;

                //front 共15張

                public float[] TopCCDShift;
                //Back 共15張
                public float[] BackCCDShift;

                #region Scan C和Scan S的檢測長度 Height ，取像張數i，Z高度
                /// <summary>
                /// Scan C和Scan S的檢測長度 Height
                /// </summary>
                public float[] m_State_Height { get; set; }

                /// <summary>
                /// 取像張數i
                /// </summary>
                public int[] m_State_ViewCount { get; set; }

                /// <summary>
                /// 設定檢測範圍用的
                /// </summary>
                public int[] m_State_ViewLneNum { get; set; }

                /// <summary>
                /// View width in pixels; multiplied by m_Pixelmm it gives the millimetre step
                /// between neighbouring views.
                /// </summary>
                public int[] m_State_ViewWidth { get; set; }

                /// <summary>
                /// Margin in pixels applied at both ends of a single-scan table travel, converted
                /// with m_Pixelmm.
                /// </summary>
                public int[] m_State_OverPixel { get; set; }
                /// <summary>
                /// Total width the views must cover; when m_fHorOverPixels is 100 or less, the
                /// overlap between adjacent views is derived from it.
                /// </summary>
                public float[] m_State_CheckWidth { get; set; }

                /// <summary>
                ///Z高度
                /// </summary>
                public float[] m_State_ZHeight { get; set; }

                /// <summary>
                /// Scan C和Scan S的檢測起始點
                /// </summary>
                public float[] m_State_XStartPoint { get; set; }
                public float[] m_State_YStartPoint { get; set; }

                /// <summary>
                /// Millimetres per pixel, used to convert every pixel count here into axis units.
                /// </summary>
                public float[] m_Pixelmm { get; set; }
                /// <summary>
                /// Above 100 this is taken as an explicit overlap in pixels; otherwise the overlap
                /// is computed from CheckWidth.
                /// </summary>
                public float[] m_fHorOverPixels { get; set; }

                /// <summary>
                /// Per-trip offsets for the even-ID side, indexed by trip number. The constructor
                /// does not allocate them, so they must be assigned, with at least as many entries
                /// as trip regions, before an array getter runs for even IDs. A single scan still
                /// reads index 0, so one entry is the minimum.
                /// </summary>
                public float[] MSTripCCDShiftTop;
                public float[] MSTripTableShiftTop;

                /// <summary>
                /// Per-trip offsets for the odd-ID side, with the same allocation and length rule
                /// as the Top arrays.
                /// </summary>
                public float[] MSTripCCDShiftBack;
                public float[] MSTripTableShiftBack;
                #endregion
                //两面机
                /// <summary>
                /// 調整CCD移動距離，為使鏡頭與鏡頭之間可以轉角可多生產一圈，可多取一圈的檢測結果，之後產品影像在與Pad mark影像合併
                /// </summary>
                public float[] CCDShiftTop;
                /// <summary>
                /// 調整平台移動距離，為使鏡頭與鏡頭之間可以轉角可多生產一圈，可多取一圈的檢測結果，之後產品影像在與Pad mark影像合併
                /// </summary>
                public float[] TableShiftTop;
                /// <summary>
                /// 調整CCD移動距離，為使鏡頭與鏡頭之間可以轉角可多生產一圈，可多取一圈的檢測結果，之後產品影像在與Pad mark影像合併
                /// </summary>
                public float[] CCDShiftBack;
                /// <summary>
                /// 調整平台移動距離，為使鏡頭與鏡頭之間可以轉角可多生產一圈，可多取一圈的檢測結果，之後產品影像在與Pad mark影像合併
                /// </summary>
                public float[] TableShiftBack;
                /// <summary>
                /// Multi-scan gating: when EnableControlSetMultiScan is true, a side scans in
                /// several trips only if its own bMSScan flag and ControlEnableMultiScan are both
                /// true; otherwise the side flag alone decides. For example, bMSScanCEnable true,
                /// EnableControlSetMultiScan true and ControlEnableMultiScan false give a single
                /// scan for even IDs.
                /// </summary>
                public bool ControlEnableMultiScan;
                public bool EnableControlSetMultiScan;
                /// <summary>
                /// Selects the CCD shift layout. A value of 0 keeps stepping the CCD across all
                /// views of all trips; any other value restarts the view steps from the Y start in
                /// each trip.
                /// </summary>
                public int MultiScanGapMode;

                #region COver
                /// <summary>
                /// Multi-scan settings for even IDs: the enable flag, the table travel that
                /// replaces the single-scan length, the trip count and the CCD gap between trips.
                /// </summary>
                public bool bMSScanCEnable = false;
                public float fMSScanCHeight = 0;
                public int nMSScanCTripRegions;
                public float fMSScanCTripGap = 0;
                public int nMSScanCPcsNumber;
                #endregion

                #region SOver
                /// <summary>
                /// Multi-scan settings for odd IDs, used the same way as the even-ID set above.
                /// </summary>
                public bool bMSScanSEnable = false;
                public float fMSScanSHeight = 0;
                public int nMSScanSTripRegions;
                public float fMSScanSTripGap = 0;
                public int nMSScanSPcsNumber;
                #endregion

                /// <summary>
                /// Returns the per-view offset, or 0 when the array is unset or the index falls
                /// outside it, so these per-view arrays are optional unlike the MSTrip arrays. The
                /// three getters below follow the same rule for their arrays.
                /// </summary>
                public float GetCCDShiftTop(int Trip)
                {
                    if (CCDShiftTop != null && Trip >= 0 && CCDShiftTop.Length > Trip)
                        return CCDShiftTop[Trip];
                    else
                        return 0;
                }

                public float GetTableShiftTop(int Trip)
                {
                    if (TableShiftTop != null && Trip >= 0 && TableShiftTop.Length > Trip)
                        return TableShiftTop[Trip];
                    else
                        return 0;
                }

                public float GetCCDShiftBack(int Trip)
                {
                    if (CCDShiftBack != null && Trip >= 0 && CCDShiftBack.Length > Trip)
                        return CCDShiftBack[Trip];
                    else
                        return 0;
                }

                public float GetTableShiftBack(int Trip)
                {
                    if (TableShiftBack != null && Trip >= 0 && TableShiftBack.Length > Trip)
                        return TableShiftBack[Trip];
                    else
                        return 0;
                }

                #region 建構式
                /// 建構式
                public UtProductData(int PpcMaxNumber = 4)
                {
                    // Takes the count as given with no lower bound. A zero leaves every per-ID
                    // array empty, so every getter that reads one throws, and a negative value
                    // makes the array creation throw.
                    PpcMaxNum = PpcMaxNumber;
                    m_State_Height = new float[PpcMaxNumber];
                    m_State_ViewCount = new int[PpcMaxNumber];
                    m_State_ViewLneNum = new int[PpcMaxNumber];
                    m_State_ViewWidth = new int[PpcMaxNumber];
                    m_State_OverPixel = new int[PpcMaxNumber];
                    m_State_CheckWidth = new float[PpcMaxNumber];
                    m_State_ZHeight = new float[PpcMaxNumber];
                    m_State_XStartPoint = new float[PpcMaxNumber];
                    m_State_YStartPoint = new float[PpcMaxNumber];

                    m_Pixelmm = new float[PpcMaxNumber];
                    m_fHorOverPixels = new float[PpcMaxNumber];

                    // Fixed at 15 entries whatever the slot count. In gap mode 0,
                    // Get_AutoRun_CCD_Shift reads one entry per view over all trips, so a total
                    // above 15 views indexes past the end.
                    TopCCDShift = new float[15];
                    BackCCDShift = new float[15];

                    fOver = 0;
                }
                #endregion

                /// <summary>
                /// Returns the table end for one scan. Single-scan example: XStart 10, Height 5,
                /// ViewLneNum 3, OverPixel 20, Pixelmm 0.01 gives 10 + 15 + 0.4 = 25.4. In
                /// multi-scan mode the side's fixed travel height replaces both the line length and
                /// the margin.
                /// </summary>
                public float Get_AutoRun_Table_End(int ID)
                {
                    float XEnd = 0;
                    if (ID % 2 == 0)
                    {

                        bool bIsMultiScan = false;
                        if (EnableControlSetMultiScan)
                        {
                            bIsMultiScan = bMSScanCEnable && ControlEnableMultiScan;
                        }
                        else
                        {
                            bIsMultiScan = bMSScanCEnable;
                        }
                        if (bIsMultiScan)
                        {
                            XEnd = m_State_XStartPoint[ID] + fMSScanCHeight;
                        }
                        else
                        {
                            XEnd = m_State_XStartPoint[ID] + m_State_Height[ID] * m_State_ViewLneNum[ID] + m_State_OverPixel[ID] * 2 * m_Pixelmm[ID];
                        }
                    }
                    else
                    {

                        bool bIsMultiScan = false;
                        if (EnableControlSetMultiScan)
                        {
                            bIsMultiScan = bMSScanSEnable && ControlEnableMultiScan;
                        }
                        else
                        {
                            bIsMultiScan = bMSScanSEnable;
                        }
                        if (bIsMultiScan)
                        {
                            XEnd = m_State_XStartPoint[ID] + fMSScanSHeight;
                        }
                        else
                        {
                            XEnd = m_State_XStartPoint[ID] + m_State_Height[ID] * m_State_ViewLneNum[ID] + m_State_OverPixel[ID] * 2 * m_Pixelmm[ID];
                        }

                    }
                    return XEnd;
                }

                /// <summary>
                /// Builds one table end per view of every trip, at index view + trip * ViewCount.
                /// Each entry is the Get_AutoRun_Table_End value plus that trip's MSTrip table
                /// offset plus the view's optional offset, so entries within one trip differ only
                /// by their per-view offsets.
                /// </summary>
                public float[] Get_AutoRun_Table_End_Array(int ID)
                {
                    float[] XEnd;
                    float tmpXEnd = 0;
                    if (ID % 2 == 0)
                    {

                        bool bIsMultiScan = false;
                        if (EnableControlSetMultiScan)
                        {
                            bIsMultiScan = bMSScanCEnable && ControlEnableMultiScan;
                        }
                        else
                        {
                            bIsMultiScan = bMSScanCEnable;
                        }

                        int MaxCount = m_State_ViewCount[ID];
                        // ViewCount + (TripRegions - 1) * ViewCount equals TripRegions *
                        // ViewCount; for example, 3 views and 2 trips give 6 entries. A trip count
                        // of 0 yields an empty array, and single-scan mode leaves Trips at 1, so
                        // exactly ViewCount entries are written.
                        if (bIsMultiScan) { MaxCount = m_State_ViewCount[ID] + (nMSScanCTripRegions - 1) * m_State_ViewCount[ID]; }

                        int Trips = 1;
                        if (bIsMultiScan) { Trips = nMSScanCTripRegions; }
                        XEnd = new float[MaxCount];
                        for (int i = 0; i < Trips; i++)
                        {
                            for (int j = 0; j < m_State_ViewCount[ID]; j++)
                            {
                                if (bIsMultiScan)
                                {
                                    tmpXEnd = m_State_XStartPoint[ID] + fMSScanCHeight;
                                }
                                else
                                {
                                    tmpXEnd = m_State_XStartPoint[ID] + m_State_Height[ID] * m_State_ViewLneNum[ID] + m_State_OverPixel[ID] * 2 * m_Pixelmm[ID];
                                }

                                int index = j + i * m_State_ViewCount[ID];
                                // MSTripTableShiftTop is indexed by trip, even in single-scan mode
                                // where only index 0 is read.
                                XEnd[index] = tmpXEnd + MSTripTableShiftTop[i] + GetTableShiftTop(index);
                            }

                        }
                    }
                    else
                    {
                        bool bIsMultiScan = false;
                        if (EnableControlSetMultiScan)
                        {
                            bIsMultiScan = bMSScanSEnable && ControlEnableMultiScan;
                        }
                        else
                        {
                            bIsMultiScan = bMSScanSEnable;
                        }
                        int MaxCount = m_State_ViewCount[ID];
                        if (bIsMultiScan) { MaxCount = m_State_ViewCount[ID] + (nMSScanSTripRegions - 1) * m_State_ViewCount[ID]; }


                        int Trips = 1;
                        if (bIsMultiScan) { Trips = nMSScanSTripRegions; }
                        XEnd = new float[MaxCount];
                        for (int i = 0; i < Trips; i++)
                        {
                            for (int j = 0; j < m_State_ViewCount[ID]; j++)
                            {
                                if (bIsMultiScan)
                                {
                                    tmpXEnd = m_State_XStartPoint[ID] + fMSScanSHeight;
                                }
                                else
                                {
                                    tmpXEnd = m_State_XStartPoint[ID] + m_State_Height[ID] * m_State_ViewLneNum[ID] + m_State_OverPixel[ID] * 2 * m_Pixelmm[ID];
                                }

                                int index = j + i * m_State_ViewCount[ID];
                                XEnd[index] = tmpXEnd + MSTripTableShiftBack[i] + GetTableShiftBack(index);
                            }

                        }
                    }
                    return XEnd;
                }

                /// <summary>
                /// Returns the same count that sizes the arrays from the other getters, so callers
                /// can use it to loop over those results for the same ID.
                /// </summary>
                public int Get_AutoRun_ScanNumber(int ID)
                {

                    if (ID % 2 == 0)
                    {
                        bool bIsMultiScan = false;
                        if (EnableControlSetMultiScan)
                        {
                            bIsMultiScan = bMSScanCEnable && ControlEnableMultiScan;
                        }
                        else
                        {
                            bIsMultiScan = bMSScanCEnable;
                        }
                        if (bIsMultiScan)
                        {
                            return m_State_ViewCount[ID] + (nMSScanCTripRegions - 1) * m_State_ViewCount[ID];

                        }
                        else
                        {
                            return m_State_ViewCount[ID];
                        }
                    }
                    else
                    {

                        bool bIsMultiScan = false;
                        if (EnableControlSetMultiScan)
                        {
                            bIsMultiScan = bMSScanSEnable && ControlEnableMultiScan;
                        }
                        else
                        {
                            bIsMultiScan = bMSScanSEnable;
                        }
                        if (bIsMultiScan)
                        {
                            return m_State_ViewCount[ID] + (nMSScanSTripRegions - 1) * m_State_ViewCount[ID];

                        }
                        else
                        {
                            return m_State_ViewCount[ID];
                        }


                    }
                }

                /// <summary>
                /// CCD位移軸位移量，此為CCD的上 Offset說明，檢測ScanC ，上 ViewCount = 3，檢測ScanS，下 ViewCount = 3，生產面數為2面
                /// 以陣列回傳 0 , 1 , 2 為Scan C , 3 , 4 , 5 為Scan S
                /// </summary>
                public float[] Get_AutoRun_CCD_Shift(int ID)
                {
                    // Builds the CCD axis position for each view of each trip, in the same index
                    // layout as the table arrays. Resetting fOver first stops an overlap from an
                    // earlier call for another ID from carrying into this one.
                    fOver = 0;
                    float[] CCDArray;
                    float tmp = 0;
                    if (ID % 2 == 0)
                    {

                        bool bIsMultiScan = false;
                        if (EnableControlSetMultiScan)
                        {
                            bIsMultiScan = bMSScanCEnable && ControlEnableMultiScan;
                        }
                        else
                        {
                            bIsMultiScan = bMSScanCEnable;
                        }
                        int MaxCount = m_State_ViewCount[ID];
                        if (bIsMultiScan) { MaxCount = m_State_ViewCount[ID] + (nMSScanCTripRegions - 1) * m_State_ViewCount[ID]; }


                        CCDArray = new float[MaxCount];// 做陣列大小定義跟計算，最後方可回傳
                        // When m_fHorOverPixels is above 100 it is used directly as the overlap.
                        // Otherwise the overlap is the part of the combined view width that
                        // exceeds CheckWidth, shared across the views: ViewWidth 1000, Pixelmm
                        // 0.01, ViewCount 3 and CheckWidth 27 give (10 * 3 - 27) / 3 = 1 mm.
                        // MaxCount is a multiple of ViewCount, so checking it avoids dividing by
                        // zero.
                        if (m_fHorOverPixels[ID] > 100)
                            fOver = m_fHorOverPixels[ID] * m_Pixelmm[ID];
                        else if (MaxCount != 0)
                            fOver = (m_State_ViewWidth[ID] * m_Pixelmm[ID] * m_State_ViewCount[ID] - m_State_CheckWidth[ID]) / (m_State_ViewCount[ID]);

                        int Trips = 1;
                        if (bIsMultiScan) { Trips = nMSScanCTripRegions; }

                        // Mode 0 example with ViewCount 3, two trips, YStart 50, a 10 mm step,
                        // fOver 1, gap 2 and zero shifts: the views give 50, 41, 32, then 50 - 30
                        // + 3 - 2 = 21 for the first view of trip two, because i keeps counting
                        // across trips.
                        if (MultiScanGapMode == 0)
                        {
                            int trip = 0;
                            for (int i = 0; i < MaxCount; i++)
                            {
                                // TopCCDShift is read by the global view index here, so it must
                                // hold at least MaxCount entries.
                                float test_CCD = TopCCDShift[i];
                                // trip and the gap offset change only at each multiple of
                                // ViewCount, so the first trip gets no gap. tmp is declared
                                // outside the loop and keeps its value until the next trip
                                // boundary.
                                if (i > 0 && (i % m_State_ViewCount[ID]) == 0) {
                                    trip = trip + 1;
                                    tmp = fMSScanCTripGap * trip; 
                                }

                                CCDArray[i] = m_State_YStartPoint[ID] - m_State_ViewWidth[ID] * m_Pixelmm[ID] * i + fOver * i + test_CCD - tmp + MSTripCCDShiftTop[trip] + GetCCDShiftTop(i);
                            }
                        }
                        else
                        {
                            // These modes restart the step count for every trip, so with the
                            // numbers above trip two gives 48, 39, 30. Only the first ViewCount
                            // entries of TopCCDShift are read, while the per-view offset still
                            // uses the global index.
                            for (int j = 0; j < Trips; j++)
                            {
                                for (int i = 0; i < m_State_ViewCount[ID]; i++)
                                {
                                    float test_CCD = TopCCDShift[i];
                                    int index = i + j * m_State_ViewCount[ID];
                                    CCDArray[index] = m_State_YStartPoint[ID] - m_State_ViewWidth[ID] * m_Pixelmm[ID] * i + fOver * i + test_CCD - fMSScanCTripGap * j + MSTripCCDShiftTop[j] + GetCCDShiftTop(index);
                                }
                            }
                        }
                    }
                    else
                    {

                        bool bIsMultiScan = false;
                        if (EnableControlSetMultiScan)
                        {
                            bIsMultiScan = bMSScanSEnable && ControlEnableMultiScan;
                        }
                        else
                        {
                            bIsMultiScan = bMSScanSEnable;
                        }
                        int MaxCount = m_State_ViewCount[ID];
                        if (bIsMultiScan) { MaxCount = m_State_ViewCount[ID] + (nMSScanSTripRegions - 1) * m_State_ViewCount[ID]; }


                        CCDArray = new float[MaxCount];// 做陣列大小定義跟計算，最後方可回傳
                        if (m_fHorOverPixels[ID] > 100)
                            fOver = m_fHorOverPixels[ID] * m_Pixelmm[ID];
                        else if (MaxCount != 0)
                            fOver = (m_State_ViewWidth[ID] * m_Pixelmm[ID] * m_State_ViewCount[ID] - m_State_CheckWidth[ID]) / (m_State_ViewCount[ID]);
                        int Trips = 1;
                        if (bIsMultiScan) { Trips = nMSScanSTripRegions; }
                        if (MultiScanGapMode == 0)
                        {
                            int trip = 0;
                            for (int i = 0; i < MaxCount; i++)
                            {
                                float test_CCD = BackCCDShift[i];
                                if (i > 0 && (i % m_State_ViewCount[ID]) == 0) {
                                    trip = trip + 1;
                                    tmp = fMSScanSTripGap * trip; 
                                }

                                // On the Back side the trip gap is added rather than subtracted,
                                // so with the example numbers the first view of trip two lands at
                                // 50 - 30 + 3 + 2 = 25.
                                CCDArray[i] = m_State_YStartPoint[ID] - m_State_ViewWidth[ID] * m_Pixelmm[ID] * i + fOver * i + test_CCD + tmp + MSTripCCDShiftBack[trip] + GetCCDShiftBack(i);



                            }
                        }
                        else
                        {
                            for (int j = 0; j < Trips; j++)
                            {
                                for (int i = 0; i < m_State_ViewCount[ID]; i++)
                                {

                                    float test_CCD = BackCCDShift[i];
                                    int index = i + j * m_State_ViewCount[ID];
                                    // Same per-trip restart as the Top branch, again adding
                                    // fMSScanSTripGap * j instead of subtracting it.
                                    CCDArray[index] = m_State_YStartPoint[ID] - m_State_ViewWidth[ID] * m_Pixelmm[ID] * i + fOver * i + test_CCD + fMSScanSTripGap * j + MSTripCCDShiftBack[j] + GetCCDShiftBack(index);
                                }
                            }
                        }
                    }
                    return CCDArray; //回傳陣列
                }


                /// <summary>
                /// 平台位移軸位移量，此為上 下面影像起始位置，回傳值為 m_State_XStartPoint[ID]
                /// </summary>
                public float Get_AutoRun_Table_Start(int ID)
                {
                    // Single starting position that ignores multi-scan mode and all offsets;
                    // Get_AutoRun_Table_Start_Array gives the per-view values.
                    return m_State_XStartPoint[ID];
                }



                /// <summary>
                /// Builds one table start per view of every trip, in the same index layout as
                /// Get_AutoRun_Table_End_Array: XStart plus the trip's MSTrip offset plus the
                /// view's optional offset. Example: XStart 10, trip offsets {0, 5}, no per-view
                /// offsets and ViewCount 2 give {10, 10, 15, 15}.
                /// </summary>
                public float[] Get_AutoRun_Table_Start_Array(int ID)
                {
                    float[] XStart;
                    if (ID % 2 == 0)
                    {
                        bool bIsMultiScan = false;
                        if (EnableControlSetMultiScan)
                        {
                            bIsMultiScan = bMSScanCEnable && ControlEnableMultiScan;
                        }
                        else
                        {
                            bIsMultiScan = bMSScanCEnable;
                        }
                        int MaxCount = m_State_ViewCount[ID];
                        if (bIsMultiScan) { MaxCount = m_State_ViewCount[ID] + (nMSScanCTripRegions - 1) * m_State_ViewCount[ID]; }


                        int Trips = 1;
                        if (bIsMultiScan) { Trips = nMSScanCTripRegions; }
                        XStart = new float[MaxCount];
                        for (int j = 0; j < Trips; j++)
                        {
                            for (int i = 0; i < m_State_ViewCount[ID]; i++)
                            {
                                int index = i + j * m_State_ViewCount[ID];
                                XStart[index] = m_State_XStartPoint[ID] + MSTripTableShiftTop[j] + GetTableShiftTop(index);
                            }

                        }

                    }
                    else
                    {

                        bool bIsMultiScan = false;
                        if (EnableControlSetMultiScan)
                        {
                            bIsMultiScan = bMSScanSEnable && ControlEnableMultiScan;
                        }
                        else
                        {
                            bIsMultiScan = bMSScanSEnable;
                        }
                        int MaxCount = m_State_ViewCount[ID];
                        if (bIsMultiScan) { MaxCount = m_State_ViewCount[ID] + (nMSScanSTripRegions - 1) * m_State_ViewCount[ID]; }


                        int Trips = 1;
                        if (bIsMultiScan) { Trips = nMSScanSTripRegions; }
                        XStart = new float[MaxCount];
                        for (int j = 0; j < Trips; j++)
                        {
                            for (int i = 0; i < m_State_ViewCount[ID]; i++)
                            {
                                int index = i + j * m_State_ViewCount[ID];
                                XStart[index] = m_State_XStartPoint[ID] + MSTripTableShiftBack[j] + GetTableShiftBack(index);
                            }

                        }
                    }
                    return XStart;

                }


                /// <summary>
                /// Z軸高度，此為上 下面影像起始Z軸位置，回傳值為m_State_ZHeight[ID]
                /// </summary>
                public float Get_AutoRun_Z_Height(int ID)
                {
                    // Unlike the position arrays, the Z height is one value per ID with no trip or
                    // view offsets.
                    return m_State_ZHeight[ID]; //Z軸移動
                }

            }


            #endregion






            #endregion

            /// <summary>
            /// Created by the constructor with arrays of the clamped slot count; callers fill its
            /// settings in place.
            /// </summary>
            public UtProductData PPCData;
            /// <summary>
            /// Text buffer for inspection result lines, kept short by clearing it rather than
            /// trimming old lines.
            /// </summary>
            public class InspResultTexts
            {
                private string datas;
                public string Datas
                {
                    get
                    {
                        return datas;
                    }
                    set
                    {
                        datas = value;
                    }
                }

                public InspResultTexts()
                {
                    datas = "";
                }
                /// <summary>
                /// Each Add appends one NewLine, so after ten adds Split('\n') yields 11 parts and
                /// the eleventh Add clears the text before appending. The buffer therefore holds at
                /// most ten lines when the texts carry no newlines of their own. Setting Datas to
                /// null makes the next Add throw.
                /// </summary>
                public void Add(string txt)
                {
                    if (Datas.Split('\n').Count() > 10)
                    {
                        Datas = "";
                    }
                    Datas = Datas + txt + System.Environment.NewLine;

                }
            }

            private int PpcMaxNumber = 4;
            /// <summary>
            /// A zero or negative count is clamped to 1 before PPCData is built, so even the
            /// smallest instance has one usable ID, 0. The parameter hides the field, which is why
            /// the field is set through this.
            /// </summary>
            public UtProductInfo(int PpcMaxNumber = 4)
            {
                if (PpcMaxNumber <= 0)
                {
                    PpcMaxNumber = 1;
                }
                this.PpcMaxNumber = PpcMaxNumber;
                PPCData = new UtProductInfo.UtProductData(PpcMaxNumber);
            }
        }
    }
}
