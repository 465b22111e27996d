/*
 * Applies parameter sets received for a station to the shared machine state held in GlobalVar.
 * Set3DDetectCameraParameter copies a 3D camera record into GlobalVar.ThreeDDectorControl, passes
 * each value through its setter and then derives one table shift per scan. SetParameter decodes a
 * raw byte buffer into one of two struct layouts, chosen by TopAndBack, and stores the values in
 * the two per-side slots of PPCData (index 0 for even IDs, 1 for odd). It then rebuilds the
 * multiscan tables, reloads CCD shifts from ini files and applies trip shifts. Last, it copies
 * auto-run positions from PPCData into the Port1 and Port2 fields of FlowController.Data and logs
 * each one.
 */
using System;
using System.Windows.Forms;

namespace ObvoRo
{
    public partial class WelreLix
    {

        #region For data Process Delegate
        /// <summary>
        /// Works in three stages: copy each field of Data into the ThreeD_ properties, pass those
        /// properties through the matching Set methods, then compute and install the per-scan table
        /// shift.
        /// </summary>
        private void Set3DDetectCameraParameter(int ID, sParam3DDectotInfo Data)
        {
            // The properties are written first because the setter calls below take their arguments
            // from these properties, not from Data; note that Data.CameraStartZ lands in
            // ThreeD_CameraZPos.
            GlobalVar.ThreeDDectorControl.ThreeD_DataView = Data.DataView;
            GlobalVar.ThreeDDectorControl.ThreeD_ScanNumber = Data.ScanNumber;
            GlobalVar.ThreeDDectorControl.ThreeD_OverLapPixels = Data.OverLapPixels;
            GlobalVar.ThreeDDectorControl.ThreeD_ViewPitch = Data.ViewPitch;
            GlobalVar.ThreeDDectorControl.ThreeD_ViewLength = Data.ViewLength;
            GlobalVar.ThreeDDectorControl.ThreeD_CameraStartX = Data.CameraStartX;
            GlobalVar.ThreeDDectorControl.ThreeD_CameraStartY = Data.CameraStartY;
            GlobalVar.ThreeDDectorControl.ThreeD_CameraZPos = Data.CameraStartZ;
            GlobalVar.ThreeDDectorControl.ThreeD_CameraResolution = Data.CameraResolution;

            // The setters run before the shift loop, which reads scan number, start X and
            // resolution back through the Get methods rather than from Data or the properties.
            GlobalVar.ThreeDDectorControl.SetCameraStartX(GlobalVar.ThreeDDectorControl.ThreeD_CameraStartX);
            GlobalVar.ThreeDDectorControl.SetCameraStartY(GlobalVar.ThreeDDectorControl.ThreeD_CameraStartY);

            GlobalVar.ThreeDDectorControl.SetOverLapPixels(GlobalVar.ThreeDDectorControl.ThreeD_OverLapPixels);
            GlobalVar.ThreeDDectorControl.SetScanNumber(GlobalVar.ThreeDDectorControl.ThreeD_ScanNumber);
            GlobalVar.ThreeDDectorControl.SetView(GlobalVar.ThreeDDectorControl.ThreeD_DataView);
            GlobalVar.ThreeDDectorControl.SetViewPitch(GlobalVar.ThreeDDectorControl.ThreeD_ViewPitch);
            GlobalVar.ThreeDDectorControl.SetViewLength(GlobalVar.ThreeDDectorControl.ThreeD_ViewLength);
            GlobalVar.ThreeDDectorControl.SetCameraStartZ(GlobalVar.ThreeDDectorControl.ThreeD_CameraZPos);
            GlobalVar.ThreeDDectorControl.SetThreeD_Resolution(GlobalVar.ThreeDDectorControl.ThreeD_CameraResolution);

            // One slot per scan; a scan number of zero gives an empty array, the loop below does
            // nothing and an empty shift table is installed.
            float[] fTableShift = new float[GlobalVar.ThreeDDectorControl.GetThreeDScanNumber()];

            for (int i = 0; i < GlobalVar.ThreeDDectorControl.GetThreeDScanNumber(); i++)
            {
                // Each scan's shift is start X plus i steps of (3200 - 2 * overlap), all
                // multiplied by the resolution. Example: start X 100, overlap 100 and resolution
                // 0.01 give a step of 3000, so scan 0 is 1.0, scan 1 is 31.0 and scan 2 is 61.0.
                // The overlap is taken from the ThreeD_OverLapPixels property, not from a getter.
                fTableShift[i] = (GlobalVar.ThreeDDectorControl.GetThreeDCameraStartX() + ((3200 - GlobalVar.ThreeDDectorControl.ThreeD_OverLapPixels * 2) * i)) * GlobalVar.ThreeDDectorControl.GetThreeD_Resolution();
            }
            // InitialTableShift is called before the new shift array is handed over with
            // SetTableShift.
            GlobalVar.ThreeDDectorControl.InitialTableShift();
            GlobalVar.ThreeDDectorControl.SetTableShift(fTableShift);
        }
        #endregion

        /// <summary>
        /// Handles an inspection parameter buffer for station ID. Only ID % 2 picks the PPCData
        /// slot, so IDs 2 and 4 both write slot 0. The steps run in a fixed order: decode, fill
        /// PPCData, rebuild the multiscan tables, load and apply shifts, then publish values read
        /// back from PPCData to FlowController.
        /// </summary>
        private void SetParameter(int ID, byte[] pDataBuf)
        {
            // Both structs are created so that whichever layout is decoded, the other is filled by
            // the copy helper and later code can read from either one.
            ParamStru GetParam = new ParamStru();
            ParamStru2 GetParam2 = new ParamStru2();

            // TopAndBack false means the buffer holds a ParamStru; true means it holds a
            // ParamStru2, which carries further side fields such as fSubstrateHeight2.
            if (TopAndBack == false)
            {
                GetParam = (ParamStru)ByteConvert.BytesToStruct(pDataBuf, typeof(ParamStru));
                ParamStruCopyToParamStru2(ref GetParam, ref GetParam2);
            }
            else
            {
                GetParam2 = (ParamStru2)ByteConvert.BytesToStruct(pDataBuf, typeof(ParamStru2));
                ParamStru2CopyToParamStru(ref GetParam2, ref GetParam);

            }

            // These common fields go to the slot for this ID's parity; in TopAndBack mode slot 1
            // is written again below from the ParamStru2 fields, so those later writes win for
            // slot 1.
            GlobalVar.ProductInfo.PPCData.m_State_Height[ID % 2] = GetParam.fUnitHPitch;
            GlobalVar.ProductInfo.PPCData.m_State_ViewCount[ID % 2] = GetParam.nVView;
            GlobalVar.ProductInfo.PPCData.m_State_ViewLneNum[ID % 2] = GetParam.nHNum;
            GlobalVar.ProductInfo.PPCData.m_State_ViewWidth[ID % 2] = GetParam.CCDActivePixel;
            GlobalVar.ProductInfo.PPCData.m_State_OverPixel[ID % 2] = GetParam.nOverPixels;
            GlobalVar.ProductInfo.PPCData.m_State_CheckWidth[ID % 2] = GetParam.fCheckWidth;
            GlobalVar.ProductInfo.PPCData.m_State_ZHeight[ID % 2] = GetParam.fSubstrateHeight;

            // If Received is Top or Back Inspection
            if (TopAndBack == false)
            {
                // Even IDs take the second set of start points (fTable2StartPoint,
                // fCCD2StartPoint), odd IDs the first set. Example: ID 3 gives 3 % 2 = 1, so slot
                // 1 gets fTableStartPoint and fCCDStartPoint.
                if (ID % 2 == 0)
                {
                    //#################################   Top  #################################
                    GlobalVar.ProductInfo.PPCData.m_State_XStartPoint[ID % 2] = GetParam.fTable2StartPoint;
                    GlobalVar.ProductInfo.PPCData.m_State_YStartPoint[ID % 2] = GetParam.fCCD2StartPoint;
                    //###########################################################################
                }
                else
                {
                    //#################################   Back  #################################
                    GlobalVar.ProductInfo.PPCData.m_State_XStartPoint[ID % 2] = GetParam.fTableStartPoint;
                    GlobalVar.ProductInfo.PPCData.m_State_YStartPoint[ID % 2] = GetParam.fCCDStartPoint;
                    //###########################################################################
                }
                GlobalVar.ProductInfo.PPCData.m_Pixelmm[ID % 2] = GetParam.fPixelmm;
                GlobalVar.ProductInfo.PPCData.m_fHorOverPixels[ID % 2] = GetParam.fHorOverPixels;

                GlobalVar.DebugMsg.Add("GetMoveParameter", "", "SetParameter", "fHorOverPixels " + GetParam.fHorOverPixels.ToString());
                // Rebuilds the multiscan table for this ID only, once its slot in PPCData holds
                // the new values.
                SetMutliscanTable(ID);
            }
            else
            {
                //#################################   Top  #################################
                GlobalVar.ProductInfo.PPCData.m_State_XStartPoint[ID % 2] = GetParam2.fTable2StartPoint;
                GlobalVar.ProductInfo.PPCData.m_State_YStartPoint[ID % 2] = GetParam2.fCCD2StartPoint;
                //###########################################################################
                //#################################   Back  #################################
                GlobalVar.ProductInfo.PPCData.m_State_Height[1] = GetParam2.fUnitHPitch;
                // Slot 1 is filled from the ParamStru2 fields regardless of ID, replacing what the
                // common block above wrote when ID is odd; its start points come from the first
                // set of fields.
                GlobalVar.ProductInfo.PPCData.m_State_ViewCount[1] = GetParam2.nVView;
                GlobalVar.ProductInfo.PPCData.m_State_ViewLneNum[1] = GetParam2.nHNum;
                GlobalVar.ProductInfo.PPCData.m_State_ViewWidth[1] = GetParam2.CCDActivePixel;
                GlobalVar.ProductInfo.PPCData.m_State_OverPixel[1] = GetParam2.nOverPixels;
                GlobalVar.ProductInfo.PPCData.m_State_CheckWidth[1] = GetParam2.fCheckWidth;
                // Slot 1 takes its Z height from fSubstrateHeight2, while the common block above
                // gave the ID's slot fSubstrateHeight.
                GlobalVar.ProductInfo.PPCData.m_State_ZHeight[1] = GetParam2.fSubstrateHeight2;
                GlobalVar.ProductInfo.PPCData.m_State_XStartPoint[1] = GetParam2.fTableStartPoint;
                GlobalVar.ProductInfo.PPCData.m_State_YStartPoint[1] = GetParam2.fCCDStartPoint;
                // Pixel size and horizontal overlap go to the ID's slot and again to slot 1 below,
                // so slot 1 always receives them and slot 0 only when ID is even.
                GlobalVar.ProductInfo.PPCData.m_Pixelmm[ID % 2] = GetParam2.fPixelmm;
                GlobalVar.ProductInfo.PPCData.m_fHorOverPixels[ID % 2] = GetParam2.fHorOverPixels;
                GlobalVar.DebugMsg.Add("GetMoveParameter", "", "SetParameter", "fHorOverPixels " + GetParam2.fHorOverPixels.ToString());
                GlobalVar.ProductInfo.PPCData.m_Pixelmm[1] = GetParam2.fPixelmm;
                GlobalVar.ProductInfo.PPCData.m_fHorOverPixels[1] = GetParam2.fHorOverPixels;
                // Both tables are rebuilt here because this buffer supplied values for both slots.
                SetMutliscanTable(0);
                SetMutliscanTable(1);
                //###########################################################################
            }

            // Fifteen entries per side are read from the two ini files, so TopCCDShift and
            // BackCCDShift need at least 15 elements. Keys are the index as text, "0" to "14",
            // under the sections Top and Back.
            for (int i = 0; i < 15; i++)
            {
                TopCCDShift[i] = iniTopCCDShift.ReadFloat("Top", i.ToString(), 0);
                // Writing the read value straight back stores the key in the file, so an entry
                // that was missing afterwards holds whatever ReadFloat returned for it.
                iniTopCCDShift.WriteValue("Top", i.ToString(), TopCCDShift[i]);
                BackCCDShift[i] = iniBackCCDShift.ReadFloat("Back", i.ToString(), 0);
                iniBackCCDShift.WriteValue("Back", i.ToString(), BackCCDShift[i]);
            }

            // Shifts are applied only after all 15 entries of both sides are loaded; each trip
            // shift table is read before it is set.
            SetCCDTopAndBackShift(TopCCDShift, BackCCDShift);
            ReadMSTripShift();
            SetMSTripShift();
            ReadTripShift();
            SetTripShift();

            // In TopAndBack mode both ports are published from one buffer: Port1 from the ID's
            // slot and Port2 always from slot 1, and both record ID as their iPPC. Example: ID 0
            // gives Port1 from slot 0 and Port2 from slot 1.
            if (TopAndBack)
            {
                GlobalVar.FlowController.Data.Port1_Table_Start = GlobalVar.ProductInfo.PPCData.Get_AutoRun_Table_Start(ID % 2); // Port Start Position (only Ystage)
                GlobalVar.FlowController.Data.Port1_Table_End = GlobalVar.ProductInfo.PPCData.Get_AutoRun_Table_End(ID % 2);     // Port End   Position (only Ystage)
                GlobalVar.FlowController.Data.Port1_Table_Start_Array = GlobalVar.ProductInfo.PPCData.Get_AutoRun_Table_Start_Array(ID % 2);
                GlobalVar.FlowController.Data.Port1_Table_End_Array = GlobalVar.ProductInfo.PPCData.Get_AutoRun_Table_End_Array(ID % 2);
                GlobalVar.FlowController.Data.Port1_ScanNumber = GlobalVar.ProductInfo.PPCData.Get_AutoRun_ScanNumber(ID % 2);
                GlobalVar.FlowController.Data.Port1_CCD_Shift = GlobalVar.ProductInfo.PPCData.Get_AutoRun_CCD_Shift(ID % 2);
                GlobalVar.FlowController.Data.Port1_Z = GlobalVar.ProductInfo.PPCData.Get_AutoRun_Z_Height(ID % 2);
                GlobalVar.FlowController.Data.Port1_iPPC = ID;
                // iStation is set to 0 for every port in every branch of this method.
                GlobalVar.FlowController.Data.Port1_iStation = 0;

                // Each published value is logged in turn, one message per scalar field and one per
                // array element.
                GlobalVar.DebugMsg.Add("GetMoveParameterForm AOI", "WelreLix", "SetParameter", "Port1_Table_Start " + GlobalVar.FlowController.Data.Port1_Table_Start.ToString());
                GlobalVar.DebugMsg.Add("GetMoveParameterForm AOI", "WelreLix", "SetParameter", "Port1_Table_End " + GlobalVar.FlowController.Data.Port1_Table_End.ToString());
                GlobalVar.DebugMsg.Add("GetMoveParameterForm AOI", "WelreLix", "SetParameter", "Port1_ScanNumber " + GlobalVar.FlowController.Data.Port1_ScanNumber.ToString());
                // The CCD shift array must be non-null here, since its Length is read for the
                // logging loop.
                for (int i = 0; i < GlobalVar.FlowController.Data.Port1_CCD_Shift.Length; i++)
                {

                    GlobalVar.DebugMsg.Add("GetMoveParameterForm AOI", "WelreLix", "SetParameter", "Port1_CCD_Shift " + GlobalVar.FlowController.Data.Port1_CCD_Shift[i].ToString());
                }
                GlobalVar.DebugMsg.Add("GetMoveParameterForm AOI", "WelreLix", "SetParameter", "Port1_Z " + GlobalVar.FlowController.Data.Port1_Z.ToString());
                GlobalVar.DebugMsg.Add("GetMoveParameterForm AOI", "WelreLix", "SetParameter", "Port1_iPPC " + GlobalVar.FlowController.Data.Port1_iPPC.ToString());
                GlobalVar.DebugMsg.Add("GetMoveParameterForm AOI", "WelreLix", "SetParameter", "Port1_iStation " + GlobalVar.FlowController.Data.Port1_iStation.ToString());

                // Start positions are logged before end positions; both arrays must be non-null
                // for the same reason.
                for (int i = 0; i < GlobalVar.FlowController.Data.Port1_Table_Start_Array.Length; i++)
                {
                    GlobalVar.DebugMsg.Add("GetMoveParameterForm AOI", "", "SetParameter", "Port1_Table_Start_Array " + GlobalVar.FlowController.Data.Port1_Table_Start_Array[i].ToString());
                }
                for (int i = 0; i < GlobalVar.FlowController.Data.Port1_Table_End_Array.Length; i++)
                {
                    GlobalVar.DebugMsg.Add("GetMoveParameterForm AOI", "", "SetParameter", "Port1_Table_End_Array " + GlobalVar.FlowController.Data.Port1_Table_End_Array[i].ToString());
                }



                // Port2 reads slot 1 directly, whatever the value of ID.
                GlobalVar.FlowController.Data.Port2_Table_Start = GlobalVar.ProductInfo.PPCData.Get_AutoRun_Table_Start(1); // Port Start Position (only Ystage)
                GlobalVar.FlowController.Data.Port2_Table_End = GlobalVar.ProductInfo.PPCData.Get_AutoRun_Table_End(1);     // Port End   Position (only Ystage)
                GlobalVar.FlowController.Data.Port2_Table_Start_Array = GlobalVar.ProductInfo.PPCData.Get_AutoRun_Table_Start_Array(1);
                GlobalVar.FlowController.Data.Port2_Table_End_Array = GlobalVar.ProductInfo.PPCData.Get_AutoRun_Table_End_Array(1);
                GlobalVar.FlowController.Data.Port2_ScanNumber = GlobalVar.ProductInfo.PPCData.Get_AutoRun_ScanNumber(1);
                GlobalVar.FlowController.Data.Port2_CCD_Shift = GlobalVar.ProductInfo.PPCData.Get_AutoRun_CCD_Shift(1);
                GlobalVar.FlowController.Data.Port2_Z = GlobalVar.ProductInfo.PPCData.Get_AutoRun_Z_Height(1);
                GlobalVar.FlowController.Data.Port2_iPPC = ID;
                GlobalVar.FlowController.Data.Port2_iStation = 0;

                GlobalVar.DebugMsg.Add("GetMoveParameterForm AOI", "WelreLix", "SetParameter", "Port2_Table_Start " + GlobalVar.FlowController.Data.Port2_Table_Start.ToString());
                GlobalVar.DebugMsg.Add("GetMoveParameterForm AOI", "WelreLix", "SetParameter", "Port2_Table_End " + GlobalVar.FlowController.Data.Port2_Table_End.ToString());
                GlobalVar.DebugMsg.Add("GetMoveParameterForm AOI", "WelreLix", "SetParameter", "Port2_ScanNumber " + GlobalVar.FlowController.Data.Port2_ScanNumber.ToString());
                // Same per-element logging as for Port1, applied to the Port2 arrays.
                for (int i = 0; i < GlobalVar.FlowController.Data.Port2_CCD_Shift.Length; i++)
                {

                    GlobalVar.DebugMsg.Add("GetMoveParameterForm AOI", "WelreLix", "SetParameter", "Port2_CCD_Shift " + GlobalVar.FlowController.Data.Port2_CCD_Shift[i].ToString());
                }
                GlobalVar.DebugMsg.Add("GetMoveParameterForm AOI", "WelreLix", "SetParameter", "Port2_Z " + GlobalVar.FlowController.Data.Port2_Z.ToString());
                GlobalVar.DebugMsg.Add("GetMoveParameterForm AOI", "WelreLix", "SetParameter", "Port2_iPPC " + GlobalVar.FlowController.Data.Port2_iPPC.ToString());
                GlobalVar.DebugMsg.Add("GetMoveParameterForm AOI", "WelreLix", "SetParameter", "Port2_iStation " + GlobalVar.FlowController.Data.Port2_iStation.ToString());

                for (int i = 0; i < GlobalVar.FlowController.Data.Port2_Table_Start_Array.Length; i++)
                {
                    GlobalVar.DebugMsg.Add("GetMoveParameterForm AOI", "", "SetParameter", "Port2_Table_Start_Array " + GlobalVar.FlowController.Data.Port2_Table_Start_Array[i].ToString());
                }
                for (int i = 0; i < GlobalVar.FlowController.Data.Port2_Table_End_Array.Length; i++)
                {
                    GlobalVar.DebugMsg.Add("GetMoveParameterForm AOI", "", "SetParameter", "Port2_Table_End_Array " + GlobalVar.FlowController.Data.Port2_Table_End_Array[i].ToString());
                }
            }
            else
            {
                // With a single-side buffer only one port is updated: even IDs fill Port1, odd IDs
                // fill Port2, and the other port keeps whatever it held before.
                if (ID % 2 == 0)
                {
                    // The getter argument is ID % 2, which is 0 in this branch, so Port1 is filled
                    // from slot 0.
                    GlobalVar.FlowController.Data.Port1_Table_Start = GlobalVar.ProductInfo.PPCData.Get_AutoRun_Table_Start(ID % 2); // Port Start Position (only Ystage)
                    GlobalVar.FlowController.Data.Port1_Table_End = GlobalVar.ProductInfo.PPCData.Get_AutoRun_Table_End(ID % 2);     // Port End   Position (only Ystage)
                    GlobalVar.FlowController.Data.Port1_Table_Start_Array = GlobalVar.ProductInfo.PPCData.Get_AutoRun_Table_Start_Array(ID % 2);
                    GlobalVar.FlowController.Data.Port1_Table_End_Array = GlobalVar.ProductInfo.PPCData.Get_AutoRun_Table_End_Array(ID % 2);
                    GlobalVar.FlowController.Data.Port1_ScanNumber = GlobalVar.ProductInfo.PPCData.Get_AutoRun_ScanNumber(ID % 2);
                    GlobalVar.FlowController.Data.Port1_CCD_Shift = GlobalVar.ProductInfo.PPCData.Get_AutoRun_CCD_Shift(ID % 2);
                    GlobalVar.FlowController.Data.Port1_Z = GlobalVar.ProductInfo.PPCData.Get_AutoRun_Z_Height(ID % 2);
                    GlobalVar.FlowController.Data.Port1_iPPC = ID;
                    GlobalVar.FlowController.Data.Port1_iStation = 0;

                    GlobalVar.DebugMsg.Add("GetMoveParameterForm AOI", "WelreLix", "SetParameter", "Port1_Table_Start " + GlobalVar.FlowController.Data.Port1_Table_Start.ToString());
                    GlobalVar.DebugMsg.Add("GetMoveParameterForm AOI", "WelreLix", "SetParameter", "Port1_Table_End " + GlobalVar.FlowController.Data.Port1_Table_End.ToString());
                    GlobalVar.DebugMsg.Add("GetMoveParameterForm AOI", "WelreLix", "SetParameter", "Port1_ScanNumber " + GlobalVar.FlowController.Data.Port1_ScanNumber.ToString());
                    // Each CCD shift entry is logged separately, so the number of messages follows
                    // the array length.
                    for (int i = 0; i < GlobalVar.FlowController.Data.Port1_CCD_Shift.Length; i++)
                    {

                        GlobalVar.DebugMsg.Add("GetMoveParameterForm AOI", "WelreLix", "SetParameter", "Port1_CCD_Shift " + GlobalVar.FlowController.Data.Port1_CCD_Shift[i].ToString());
                    }
                    GlobalVar.DebugMsg.Add("GetMoveParameterForm AOI", "WelreLix", "SetParameter", "Port1_Z " + GlobalVar.FlowController.Data.Port1_Z.ToString());
                    GlobalVar.DebugMsg.Add("GetMoveParameterForm AOI", "WelreLix", "SetParameter", "Port1_iPPC " + GlobalVar.FlowController.Data.Port1_iPPC.ToString());
                    GlobalVar.DebugMsg.Add("GetMoveParameterForm AOI", "WelreLix", "SetParameter", "Port1_iStation " + GlobalVar.FlowController.Data.Port1_iStation.ToString());

                    for (int i = 0; i < GlobalVar.FlowController.Data.Port1_Table_Start_Array.Length; i++)
                    {
                        GlobalVar.DebugMsg.Add("GetMoveParameterForm AOI", "", "SetParameter", "Port1_Table_Start_Array " + GlobalVar.FlowController.Data.Port1_Table_Start_Array[i].ToString());
                    }
                    for (int i = 0; i < GlobalVar.FlowController.Data.Port1_Table_End_Array.Length; i++)
                    {
                        GlobalVar.DebugMsg.Add("GetMoveParameterForm AOI", "", "SetParameter", "Port1_Table_End_Array " + GlobalVar.FlowController.Data.Port1_Table_End_Array[i].ToString());
                    }
                }
                else
                {
                    // Same publishing sequence as Port1 above, reading slot 1 since ID is odd
                    // here.
                    GlobalVar.FlowController.Data.Port2_Table_Start = GlobalVar.ProductInfo.PPCData.Get_AutoRun_Table_Start(ID % 2); // Port Start Position (only Ystage)
                    GlobalVar.FlowController.Data.Port2_Table_End = GlobalVar.ProductInfo.PPCData.Get_AutoRun_Table_End(ID % 2);     // Port End   Position (only Ystage)
                    GlobalVar.FlowController.Data.Port2_Table_Start_Array = GlobalVar.ProductInfo.PPCData.Get_AutoRun_Table_Start_Array(ID % 2);
                    GlobalVar.FlowController.Data.Port2_Table_End_Array = GlobalVar.ProductInfo.PPCData.Get_AutoRun_Table_End_Array(ID % 2);
                    GlobalVar.FlowController.Data.Port2_ScanNumber = GlobalVar.ProductInfo.PPCData.Get_AutoRun_ScanNumber(ID % 2);
                    GlobalVar.FlowController.Data.Port2_CCD_Shift = GlobalVar.ProductInfo.PPCData.Get_AutoRun_CCD_Shift(ID % 2);
                    GlobalVar.FlowController.Data.Port2_Z = GlobalVar.ProductInfo.PPCData.Get_AutoRun_Z_Height(ID % 2);
                    // Port2_iPPC keeps the full ID rather than its parity, so an odd ID such as 3
                    // is recorded as 3.
                    GlobalVar.FlowController.Data.Port2_iPPC = ID;
                    GlobalVar.FlowController.Data.Port2_iStation = 0;

                    GlobalVar.DebugMsg.Add("GetMoveParameterForm AOI", "WelreLix", "SetParameter", "Port2_Table_Start " + GlobalVar.FlowController.Data.Port2_Table_Start.ToString());
                    GlobalVar.DebugMsg.Add("GetMoveParameterForm AOI", "WelreLix", "SetParameter", "Port2_Table_End " + GlobalVar.FlowController.Data.Port2_Table_End.ToString());
                    GlobalVar.DebugMsg.Add("GetMoveParameterForm AOI", "WelreLix", "SetParameter", "Port2_ScanNumber " + GlobalVar.FlowController.Data.Port2_ScanNumber.ToString());
                    for (int i = 0; i < GlobalVar.FlowController.Data.Port2_CCD_Shift.Length; i++)
                    {

                        GlobalVar.DebugMsg.Add("GetMoveParameterForm AOI", "WelreLix", "SetParameter", "Port2_CCD_Shift " + GlobalVar.FlowController.Data.Port2_CCD_Shift[i].ToString());
                    }
                    GlobalVar.DebugMsg.Add("GetMoveParameterForm AOI", "WelreLix", "SetParameter", "Port2_Z " + GlobalVar.FlowController.Data.Port2_Z.ToString());
                    GlobalVar.DebugMsg.Add("GetMoveParameterForm AOI", "WelreLix", "SetParameter", "Port2_iPPC " + GlobalVar.FlowController.Data.Port2_iPPC.ToString());
                    GlobalVar.DebugMsg.Add("GetMoveParameterForm AOI", "WelreLix", "SetParameter", "Port2_iStation " + GlobalVar.FlowController.Data.Port2_iStation.ToString());

                    // Array entries are logged after the scalar fields, start positions before end
                    // positions, as in the other branches.
                    for (int i = 0; i < GlobalVar.FlowController.Data.Port2_Table_Start_Array.Length; i++)
                    {
                        GlobalVar.DebugMsg.Add("GetMoveParameterForm AOI", "", "SetParameter", "Port2_Table_Start_Array " + GlobalVar.FlowController.Data.Port2_Table_Start_Array[i].ToString());
                    }
                    for (int i = 0; i < GlobalVar.FlowController.Data.Port2_Table_End_Array.Length; i++)
                    {
                        GlobalVar.DebugMsg.Add("GetMoveParameterForm AOI", "", "SetParameter", "Port2_Table_End_Array " + GlobalVar.FlowController.Data.Port2_Table_End_Array[i].ToString());
                    }

                }
            }

        }
    }
}
