/*
 * Answers per-piece defect-count and grading queries for setups with one, two or four PPC units,
 * maps a piece id to the station, group and index it was scanned at, sends an encoder setting to
 * every PPC, reads per-port motion parameters and builds the payloads for SecsCommonEvent. Piece
 * lookups share one rule: with one or two PPCs the piece id is the index, otherwise
 * PieceIdToPpcStation splits pieces into alternating blocks of nMSScanCPcsNumber. Even-station
 * pieces then read Port1/Port2 or station list 0, and odd-station pieces read Port3/Port4 or
 * station list 2. The motion getters return Port1 values for even IDs and Port2 values for odd
 * IDs, logging what they return. OnSecsCommonEvent turns a command id into a string (XML for the
 * defect list) and calls the subscriber, and it can start a background thread that re-enters it
 * through TriggerReciveResultFunction with a ReciveTestResult event.
 */
namespace ObvoRo
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using ObvoRo.CommonDefine;

    public partial class WelreLix
    {
        /// <summary>
        /// Clears the response flag of PPC indexes 0 to PpcMaxNumber-1. It must run before waiting
        /// for a new round of answers, or CheckDefectNumberFlagAllRespond can report true from
        /// flags left over from the last round.
        /// </summary>
        public void ResetDefectNumberFlag()
        {
            for (int i = 0; i < this.PpcMaxNumber; i++)
            {
                this._CheckDFNFlag[i] = false;
            }
        }

        /// <summary>
        /// Reads one PPC's flag with no bounds check, so an ID outside _CheckDFNFlag throws instead
        /// of returning false.
        /// </summary>
        public bool CheckDefectNumberFlagAll(int ID)
        {
            return this._CheckDFNFlag[ID];
        }

        /// <summary>
        /// Returns the count stored for one PPC in PortDefectNum without computing it; an
        /// out-of-range ID throws.
        /// </summary>
        public int GetPpcDefectNum(int ID)
        {
            return this.PortDefectNum[ID];
        }

        /// <summary>
        /// Stops at the first PPC whose flag is still false. When PpcMaxNumber is zero or negative
        /// the loop never runs and the result is true.
        /// </summary>
        public bool CheckDefectNumberFlagAllRespond()
        {
            bool bFinish = true;
            for (int i = 0; i < this.PpcMaxNumber; i++)
            {
                if (!this._CheckDFNFlag[i])
                {
                    bFinish = false;
                    break;
                }
            }
            return bFinish;
        }

        /// <summary>
        /// Returns the cached total in iSumDefectNum; nothing in this method adds up the port
        /// lists.
        /// </summary>
        public int GetSumDefectNum()
        {
            return this.iSumDefectNum;
        }

        /// <summary>
        /// Returns -1 for a negative piece, for an unknown type, and when the needed port list is
        /// too short. FrontAndBack needs both lists long enough and adds their two entries, so a
        /// caller can't tell a missing piece from a failed lookup except by the -1.
        /// </summary>
        public int GetDefectNumber(int piece, GetDefectNumberType type)
        {
            int DefectNumber = -1;

            if (piece < 0)
            {
                return -1;
            }

            // Only PpcMaxNumber 1 or 2 takes this direct path; every other value, 3 included, goes
            // through the block mapping below.
            if (this.PpcMaxNumber == 2 || this.PpcMaxNumber == 1)
            {
                // With one or two PPCs, Port1 holds the front counts and Port2 the back counts,
                // both indexed by the piece id itself.
                int PpcIndex = piece;
                switch (type)
                {
                    case GetDefectNumberType.Front:
                        if (this.DefectNumPort1.Count > PpcIndex)
                        {
                            DefectNumber = this.DefectNumPort1[PpcIndex]; //T
                        }
                        else
                        {
                            return -1;
                        }
                        break;
                    case GetDefectNumberType.Back:
                        if (this.DefectNumPort2.Count > PpcIndex)
                        {
                            DefectNumber = this.DefectNumPort2[PpcIndex]; //B
                        }
                        else
                        {
                            return -1;
                        }
                        break;
                    case GetDefectNumberType.FrontAndBack:
                        if (this.DefectNumPort1.Count > PpcIndex && this.DefectNumPort2.Count > PpcIndex)
                        {
                            DefectNumber = this.DefectNumPort1[PpcIndex] + this.DefectNumPort2[PpcIndex];
                        }
                        else
                        {
                            return -1;
                        }
                        break;
                    default: return -1;
                }
            }
            else
            {
                // Example with nMSScanCPcsNumber = 3 and piece 4: Station = (4 / 3) % 2 = 1 and
                // StationIndex = (4 / 6) * 3 + 4 % 3 = 1, so the odd branch reads
                // DefectNumPort3[1] / DefectNumPort4[1].
                int Station = 0;
                int StationIndex = 0;
                this.PieceIdToPpcStation(piece, ref Station, ref StationIndex);
                // Station is already 0 or 1 here, so the % 2 only selects between the Port1/Port2
                // pair and the Port3/Port4 pair.
                if ((Station % 2) == 0)
                {
                    switch (type)
                    {
                        case GetDefectNumberType.Front:
                            if (this.DefectNumPort1.Count > StationIndex)
                            {
                                DefectNumber = this.DefectNumPort1[StationIndex];
                            }
                            else
                            {
                                return -1;
                            }
                            break;
                        case GetDefectNumberType.Back:
                            if (this.DefectNumPort2.Count > StationIndex)
                            {
                                DefectNumber = this.DefectNumPort2[StationIndex];
                            }
                            else
                            {
                                return -1;
                            }
                            break;
                        case GetDefectNumberType.FrontAndBack:
                            if (this.DefectNumPort1.Count > StationIndex && this.DefectNumPort2.Count > StationIndex)
                            {
                                DefectNumber = this.DefectNumPort1[StationIndex] + this.DefectNumPort2[StationIndex];
                            }
                            else
                            {
                                return -1;
                            }
                            break;
                        default: return -1;
                    }
                }
                else
                {
                    // Odd stations keep their counts in Port3 (front) and Port4 (back), indexed by
                    // the position inside that station, not by the piece id.
                    switch (type)
                    {
                        case GetDefectNumberType.Front:
                            if (this.DefectNumPort3.Count > StationIndex)
                            {
                                DefectNumber = this.DefectNumPort3[StationIndex];
                            }
                            else
                            {
                                return -1;
                            }
                            break;
                        case GetDefectNumberType.Back:
                            if (this.DefectNumPort4.Count > StationIndex)
                            {
                                DefectNumber = this.DefectNumPort4[StationIndex];
                            }
                            else
                            {
                                return -1;
                            }
                            break;
                        case GetDefectNumberType.FrontAndBack:
                            if (this.DefectNumPort3.Count > StationIndex && this.DefectNumPort4.Count > StationIndex)
                            {
                                DefectNumber = this.DefectNumPort3[StationIndex] + this.DefectNumPort4[StationIndex];
                            }
                            else
                            {
                                return -1;
                            }
                            break;
                        default: return -1;
                    }

                }

            }

            return DefectNumber;
        }

        /// <summary>
        /// Same result as GetDefectNumber(piece, GetDefectNumberType.FrontAndBack): the sum of
        /// front and back counts, or -1 when the piece is negative or either list is too short.
        /// </summary>
        public int GetDefectNumber(int piece)
        {
            int DefectNumber = -1;

            if (piece < 0)
            {
                return -1;
            }

            if (this.PpcMaxNumber == 2 || this.PpcMaxNumber == 1)
            {
                int PpcIndex = piece;
                if (this.DefectNumPort1.Count > PpcIndex && this.DefectNumPort2.Count > PpcIndex)
                {
                    DefectNumber = this.DefectNumPort1[PpcIndex] + this.DefectNumPort2[PpcIndex];
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                int Station = 0;
                int StationIndex = 0;
                // Uses the same block split as the typed overload, so both overloads agree on
                // which station and index a piece belongs to.
                this.PieceIdToPpcStation(piece, ref Station, ref StationIndex);
                if ((Station % 2) == 0)
                {
                    if (this.DefectNumPort1.Count > StationIndex && this.DefectNumPort2.Count > StationIndex)
                    {
                        DefectNumber = this.DefectNumPort1[StationIndex] + this.DefectNumPort2[StationIndex];
                    }
                    else
                    {
                        return -1;
                    }
                }
                else
                {
                    if (this.DefectNumPort3.Count > StationIndex && this.DefectNumPort4.Count > StationIndex)
                    {
                        DefectNumber = this.DefectNumPort3[StationIndex] + this.DefectNumPort4[StationIndex];
                    }
                    else
                    {
                        return -1;
                    }

                }
            }



            return DefectNumber;
        }

        /// <summary>
        /// Fills group, station id and index for one side of a piece. A one-based id is shifted
        /// down first and a negative id is clamped to 0, so bad input maps to the first piece
        /// instead of failing. With PpcMaxNumber other than 1, 2 or 4 all three outputs stay 0.
        /// </summary>
        public void PieceIdToPpcStation(int pieceId, bool pieceIdStartFromOne, int Side, ref int StationGroup, ref int StationId, ref int StationIndex)
        {
            //StationGroup - 0:Group1 1:Group2
            //StationId - Group1 [0:Face 1:Back] Group2 [2:Face 3:Back]
            //StationIndex - connect with CCD
            if (pieceIdStartFromOne)
                pieceId--;

            if (pieceId < 0)
                pieceId = 0;

            // Outputs are reset first so every early return, and every unsupported PPC count,
            // leaves defined values.
            StationGroup = 0;
            StationId = 0;
            StationIndex = 0;

            // A block size of zero or less is treated as 1 so the divisions below can't divide by
            // zero.
            int iMSScanCPcsNumber = GlobalVar.ProductInfo.PPCData.nMSScanCPcsNumber;

            if (iMSScanCPcsNumber <= 0)
                iMSScanCPcsNumber = 1;

            if(this.PpcMaxNumber == 1)
            {
                StationGroup = 0;
                StationIndex = pieceId;

                // With a single PPC and a single station, Side is ignored and the piece always
                // goes to station id 0.
                if (this.StationNumber == 1)
                {
                    StationId = 0;
                }
                else
                {
                    if (Side == 0)
                        StationId = 0;
                    else
                        StationId = 1;
                }               
                return;
            }
            else
            {
                if (this.PpcMaxNumber == 2)
                {
                    StationGroup = 0;
                    // Two PPCs use one group and the piece id as index; Side alone picks station
                    // id 0 (face) or 1 (back).
                    StationIndex = pieceId;

                    if (Side == 0)
                    {
                        StationId = 0;
                    }
                    else
                    {
                        StationId = 1;
                    }                        

                    return;
                }
                else
                {
                    if (this.PpcMaxNumber == 4)
                    {
                        // The group alternates every nMSScanCPcsNumber pieces. Example with block
                        // size 2 and zero-based piece 5: group = (5 / 2) % 2 = 0, station id 0 or
                        // 1 by side, and StationIndex = (5 / 4) * 2 + 5 % 2 = 3. Piece 2 gives
                        // group 1, station id 2 or 3, index 0.
                        StationGroup = (pieceId / iMSScanCPcsNumber) % 2;

                        if (StationGroup == 0)
                        {
                            if (Side == 0)
                                StationId = 0;
                            else
                                StationId = 1;
                        }
                        else
                        {
                            if (Side == 0)
                                StationId = 2;
                            else
                                StationId = 3;
                        }

                        // Counts how many full blocks of this group came before (pieceId / (2 *
                        // block) pairs of blocks) times the block size, plus the offset inside the
                        // current block, giving a dense index per group.
                        StationIndex = (pieceId / (iMSScanCPcsNumber * 2)) * iMSScanCPcsNumber + pieceId % iMSScanCPcsNumber;

                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Side-free form of the mapping: Station is 0 or 1 and StationIndex is the dense position
        /// inside that station. GetDefectNumber, ReadDataGL and ReadDataByStation all depend on it.
        /// A negative piece is clamped to 0.
        /// </summary>
        public void PieceIdToPpcStation(int piece, ref int Station, ref int StationIndex)
        {
            Station = 0;

            if (piece < 0)
            {
                piece = 0;
            }

            // Values of zero or less become 1, which makes Station = piece % 2 and StationIndex =
            // piece / 2, so consecutive pieces alternate between the two stations.
            int iMSScanCPcsNumber = GlobalVar.ProductInfo.PPCData.nMSScanCPcsNumber;
            if (iMSScanCPcsNumber <= 0)
                iMSScanCPcsNumber = 1;

            try
            {
                Station = (piece / iMSScanCPcsNumber) % 2;
                StationIndex = (piece / (iMSScanCPcsNumber * 2)) * iMSScanCPcsNumber + piece % iMSScanCPcsNumber;
            }
            catch (Exception)
            {
                Station = 0;
                StationIndex = 0;
            }
        }


        /// <summary>
        /// Same formula with the block size fixed at 1: Station = piece % 2 and StationIndex =
        /// piece / 2, e.g. piece 7 gives station 1, index 3. A negative piece is not clamped here,
        /// and C# remainder keeps the sign, so piece -1 gives Station -1 and StationIndex 0.
        /// </summary>
        public void PieceIdToPpcStation2(int piece, ref int Station, ref int StationIndex)
        {
            Station = 0;
            int iMSScanCPcsNumber = 1;

            try
            {
                Station = (piece / iMSScanCPcsNumber) % 2;
                StationIndex = (piece / (iMSScanCPcsNumber * 2)) * iMSScanCPcsNumber + piece % iMSScanCPcsNumber;
            }
            catch (Exception)
            {
                Station = 0;
                StationIndex = 0;
            }
        }

        #region 设置操作


        /// <summary>
        /// Sends the text value to every PPC, indexes 0 to PpcMaxNumber-1, in one fixed 40-byte
        /// data field. A value whose ASCII bytes exceed 40 makes CopyTo throw before anything is
        /// sent; shorter values leave the remaining bytes zero.
        /// </summary>
        public void SetEncoder(string sValue)
        {
            SendString ss = new SendString();
            ss.sData = new byte[40];
            MyString.ToASCIIByteArray(sValue).CopyTo(ss.sData, 0);
            ss.cDoJob = 0xa0;
            // The struct is serialized once and the same buffer is reused for every PPC.
            byte[] buffer = ByteConvert.StructToBytes(ss);
            for (int i = 0; i < this.PpcMaxNumber; i++)
            {
                GlobalVar.MessageControl.SendData(i, '\u00A0', buffer, buffer.Length);
            }
        }

        public void SetTemperature(string sValue)
        {
        }

        #endregion

        #region 运动参数设置


        /// <summary>
        /// Even IDs, negative even IDs included, read Port1 and odd IDs read Port2, because -1 % 2
        /// is -1 and so is not 0. Each call adds a debug message with the value returned.
        /// </summary>
        public int GetMotionScanNumberInt(int ID)
        {
            if ((ID % 2) == 0)
            {
                GlobalVar.DebugMsg.Add("", "", "GetMotionScanNumberInt", "\tID " + ID.ToString() + "\tPort1_ScanNumber " + GlobalVar.FlowController.Data.Port1_ScanNumber.ToString());
                return GlobalVar.FlowController.Data.Port1_ScanNumber;
            }
            GlobalVar.DebugMsg.Add("", "", "GetMotionScanNumberInt", "\tID " + ID.ToString() + "\tPort2_ScanNumber " + GlobalVar.FlowController.Data.Port2_ScanNumber.ToString());
            return GlobalVar.FlowController.Data.Port2_ScanNumber;
        }

        /// <summary>
        /// Returns the same scan number as GetMotionScanNumberInt, widened to float.
        /// </summary>
        public float GetMotionScanNumber(int ID)
        {
            if ((ID % 2) == 0)
            {
                GlobalVar.DebugMsg.Add("", "", "GetMotionScanNumber", "\tID " + ID.ToString() + "\tPort1_ScanNumber " + GlobalVar.FlowController.Data.Port1_ScanNumber.ToString());
                return GlobalVar.FlowController.Data.Port1_ScanNumber;
            }
            GlobalVar.DebugMsg.Add("", "", "GetMotionScanNumber", "\tID " + ID.ToString() + "\tPort2_ScanNumber " + GlobalVar.FlowController.Data.Port2_ScanNumber.ToString());
            return GlobalVar.FlowController.Data.Port2_ScanNumber;
        }

        public float GetMotionTable_Start(int ID)
        {
            if ((ID % 2) == 0)
            {
                GlobalVar.DebugMsg.Add("", "", "GetMotionTable_Start", "\tID " + ID.ToString() + "\tPort1_Table_Start " + GlobalVar.FlowController.Data.Port1_Table_Start.ToString());
                return GlobalVar.FlowController.Data.Port1_Table_Start;
            }
            GlobalVar.DebugMsg.Add("", "", "GetMotionTable_Start", "\tID " + ID.ToString() + "\tPort2_Table_Start " + GlobalVar.FlowController.Data.Port2_Table_Start.ToString());
            return GlobalVar.FlowController.Data.Port2_Table_Start;
        }

        /// <summary>
        /// Logs each element when the Port1 or Port2 array is present and returns whatever the
        /// field holds, null included, so callers must check for null before indexing.
        /// </summary>
        public float[] GetMotionTable_Start_Array(int ID)
        {
            if ((ID % 2) == 0)
            {
                float[] arrayAddress = GlobalVar.FlowController.Data.Port1_Table_Start_Array;
                GlobalVar.DebugMsg.Add("", "", "GetMotionTable_Start_Array", "\tID " + ID.ToString());

                if (arrayAddress != null)
                {
                    for (int i = 0; i < arrayAddress.Length; i++)
                    {
                        GlobalVar.DebugMsg.Add("", "", "GetMotionTable_Start_Array", "\tID " + ID.ToString() + "\ti/Port1_Table_Start_Array " + i.ToString() + "/" + arrayAddress[i].ToString());
                    }
                }
                return GlobalVar.FlowController.Data.Port1_Table_Start_Array;
            }
            else
            {
                float[] arrayAddress = GlobalVar.FlowController.Data.Port2_Table_Start_Array;
                GlobalVar.DebugMsg.Add("", "", "GetMotionTable_Start_Array", "\tID " + ID.ToString());

                if (arrayAddress != null)
                {
                    for (int i = 0; i < arrayAddress.Length; i++)
                    {
                        GlobalVar.DebugMsg.Add("", "", "GetMotionTable_Start_Array", "\tID " + ID.ToString() + "\ti/Port2_Table_Start_Array " + i.ToString() + "/" + arrayAddress[i].ToString());
                    }
                }
                return GlobalVar.FlowController.Data.Port2_Table_Start_Array;
            }
        }

        /// <summary>
        /// Same even/odd split as GetMotionTable_Start, applied to the table end position.
        /// </summary>
        public float GetMotionTable_End(int ID)
        {
            if ((ID % 2) == 0)
            {
                GlobalVar.DebugMsg.Add("", "", "GetMotionTable_End", "\tID " + ID.ToString() + "\tPort1_Table_End " + GlobalVar.FlowController.Data.Port1_Table_End.ToString());
                return GlobalVar.FlowController.Data.Port1_Table_End;
            }
            GlobalVar.DebugMsg.Add("", "", "GetMotionTable_End", "\tID " + ID.ToString() + "\tPort2_Table_End " + GlobalVar.FlowController.Data.Port2_Table_End.ToString());
            return GlobalVar.FlowController.Data.Port2_Table_End;
        }

        /// <summary>
        /// Same null-tolerant logging and return as GetMotionTable_Start_Array, for the
        /// end-position arrays.
        /// </summary>
        public float[] GetMotionTable_End_Array(int ID)
        {
            if ((ID % 2) == 0)
            {
                float[] arrayAddress = GlobalVar.FlowController.Data.Port1_Table_End_Array;
                GlobalVar.DebugMsg.Add("", "", "GetMotionTable_End_Array", "\tID " + ID.ToString());

                if (arrayAddress != null)
                {
                    for (int i = 0; i < arrayAddress.Length; i++)
                    {
                        GlobalVar.DebugMsg.Add("", "", "GetMotionTable_End_Array", "\tID " + ID.ToString() + "\ti/Port1_Table_End_Array " + i.ToString() + "/" + arrayAddress[i].ToString());
                    }
                }
                return GlobalVar.FlowController.Data.Port1_Table_End_Array;
            }
            else
            {
                float[] arrayAddress = GlobalVar.FlowController.Data.Port2_Table_End_Array;
                GlobalVar.DebugMsg.Add("", "", "GetMotionTable_End_Array", "\tID " + ID.ToString());

                if (arrayAddress != null)
                {
                    for (int i = 0; i < arrayAddress.Length; i++)
                    {
                        GlobalVar.DebugMsg.Add("", "", "GetMotionTable_End_Array", "\tID " + ID.ToString() + "\ti/Port2_Table_End_Array " + i.ToString() + "/" + arrayAddress[i].ToString());
                    }
                }
                return GlobalVar.FlowController.Data.Port2_Table_End_Array;
            }
        }

        /// <summary>
        /// Even IDs get Port1_CCD_Shift and odd IDs Port2_CCD_Shift; a null array is returned
        /// unchanged after only the ID is logged.
        /// </summary>
        public float[] GetMotionCCD_Shift(int ID)
        {
            if ((ID % 2) == 0)
            {
                float[] arrayAddress = GlobalVar.FlowController.Data.Port1_CCD_Shift;
                GlobalVar.DebugMsg.Add("", "", "GetMotionCCD_Shift", "\tID " + ID.ToString());

                if (arrayAddress != null)
                {
                    for (int i = 0; i < arrayAddress.Length; i++)
                    {
                        GlobalVar.DebugMsg.Add("", "", "GetMotionCCD_Shift", "\tID " + ID.ToString() + "\ti/Port1_CCD_Shift " + i.ToString() + "/" + arrayAddress[i].ToString());
                    }
                }
                return GlobalVar.FlowController.Data.Port1_CCD_Shift;
            }
            else
            {
                float[] arrayAddress = GlobalVar.FlowController.Data.Port2_CCD_Shift;
                GlobalVar.DebugMsg.Add("", "", "GetMotionCCD_Shift", "\tID " + ID.ToString());

                if (arrayAddress != null)
                {
                    for (int i = 0; i < arrayAddress.Length; i++)
                    {
                        GlobalVar.DebugMsg.Add("", "", "GetMotionCCD_Shift", "\tID " + ID.ToString() + "\ti/Port2_CCD_Shift " + i.ToString() + "/" + arrayAddress[i].ToString());
                    }
                }
                return GlobalVar.FlowController.Data.Port2_CCD_Shift;
            }
        }

        /// <summary>
        /// Returns the port's Z value by the same even/odd rule and logs it.
        /// </summary>
        public float GetMontionZHeight(int ID)
        {
            if ((ID % 2) == 0)
            {
                GlobalVar.DebugMsg.Add("", "", "GetMontionZHeight", "\tID " + ID.ToString() + "\tPort1_Z " + GlobalVar.FlowController.Data.Port1_Z.ToString());
                return GlobalVar.FlowController.Data.Port1_Z;
            }
            GlobalVar.DebugMsg.Add("", "", "GetMontionZHeight", "\tID " + ID.ToString() + "\tPort2_Z " + GlobalVar.FlowController.Data.Port2_Z.ToString());
            return GlobalVar.FlowController.Data.Port2_Z;
        }

        /// <summary>
        /// Returns Port1_iPPC for even IDs and Port2_iPPC for odd IDs.
        /// </summary>
        public int GetMotionPPCNum(int ID)
        {
            if ((ID % 2) == 0)
            {
                GlobalVar.DebugMsg.Add("", "", "GetMotionPPCNum", "\tID " + ID.ToString() + "\tPort1_iPPC " + GlobalVar.FlowController.Data.Port1_iPPC.ToString());
                return GlobalVar.FlowController.Data.Port1_iPPC;
            }
            GlobalVar.DebugMsg.Add("", "", "GetMotionPPCNum", "\tID " + ID.ToString() + "\tPort2_iPPC " + GlobalVar.FlowController.Data.Port2_iPPC.ToString());
            return GlobalVar.FlowController.Data.Port2_iPPC;
        }

        /// <summary>
        /// Returns Port1_iStation for even IDs and Port2_iStation for odd IDs.
        /// </summary>
        public int GetMotionPPCStation(int ID)
        {

            if ((ID % 2) == 0)
            {
                GlobalVar.DebugMsg.Add("", "", "GetMotionPPCStation", "\tID " + ID.ToString() + "\tPort1_iStation " + GlobalVar.FlowController.Data.Port1_iStation.ToString());
                return GlobalVar.FlowController.Data.Port1_iStation;
            }
            GlobalVar.DebugMsg.Add("", "", "GetMotionPPCStation", "\tID " + ID.ToString() + "\tPort2_iStation " + GlobalVar.FlowController.Data.Port2_iStation.ToString());
            return GlobalVar.FlowController.Data.Port2_iStation;
        }
        #endregion

        #region SecsCmmon
        /// <summary>
        /// Empties each station's piece list but keeps the outer list, so the indexes 0 and 2 that
        /// ReadDataGL uses stay valid for the next batch.
        /// </summary>
        private void DataGLClear()
        {
            for (int i = 0; i < this.DataGL.Count; i++)
            {
                this.DataGL[i].Clear();
            }
        }

        /// <summary>
        /// Clears every station's inner list of the given nested list while keeping its station
        /// count, the layout ReadDataByStation expects.
        /// </summary>
        public void DataListClearByStation(ref List<List<List<string>>> data)
        {
            for (int i = 0; i < data.Count; i++)
            {
                data[i].Clear();
            }
        }


        /// <summary>
        /// Returns the four grading values of a piece. A list of "0" strings is used when the piece
        /// is negative, its station list is too short or an exception is caught. With one or two
        /// PPCs the piece id indexes DataGL[0] directly. Otherwise odd stations read DataGL[2] rather than
        /// DataGL[1].
        /// </summary>
        private List<string> ReadDataGL(int piece)
        {
            // Defaults are built first so every failure path returns four "0" strings instead of
            // null.
            List<string> retValue = new List<string>();
            for (int i = 0; i < 4; i++)
            {
                retValue.Add("0");
            }

            if (piece < 0)
            {
                return retValue;
            }

            try
            {
                if (this.PpcMaxNumber == 2 || this.PpcMaxNumber == 1)
                {
                    if (this.DataGL[0].Count > piece)
                    {
                        // The stored list object itself is returned, not a copy, so any change a
                        // caller makes to the result, such as the padding in OnSecsCommonEvent,
                        // also changes the entry in DataGL.
                        retValue = this.DataGL[0][piece];
                        return retValue;
                    }
                }
                else
                {
                    int Station = 0;
                    int StationIndex = 0;
                    // The index into DataGL[0] or DataGL[2] is the station-local index, not the
                    // piece id, matching how GetDefectNumber reaches its port lists.
                    this.PieceIdToPpcStation(piece, ref Station, ref StationIndex);
                    if ((Station % 2) == 0)
                    {
                        if (this.DataGL[0].Count > StationIndex)
                        {
                            retValue = this.DataGL[0][StationIndex];
                            return retValue;
                        }
                    }
                    else
                    {
                        if (this.DataGL[2].Count > StationIndex)
                        {
                            retValue = this.DataGL[2][StationIndex];
                            return retValue;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalVar.DebugMsg.Add("", "", "ReadDataGL", "Error:" + ex.Message);
                return retValue;
            }
            return retValue;
        }

        /// <summary>
        /// Generalized ReadDataGL over any station-indexed list: ItemCount copies of defaultValue
        /// are the fallback. When the piece is found, the stored list itself is returned, so its
        /// length can differ from ItemCount.
        /// </summary>
        public List<string> ReadDataByStation(int piece, ref List<List<List<string>>> dataList, string defaultValue, int ItemCount)
        {
            List<string> retValue = new List<string>();
            for (int i = 0; i < ItemCount; i++)
            {
                retValue.Add(defaultValue);
            }

            if (piece < 0)
            {
                return retValue;
            }

            try
            {
                if (this.PpcMaxNumber == 2 || this.PpcMaxNumber == 1)
                {
                    if (dataList[0].Count > piece)
                    {
                        retValue = dataList[0][piece];
                        return retValue;
                    }
                }
                else
                {
                    int Station = 0;
                    int StationIndex = 0;
                    this.PieceIdToPpcStation(piece, ref Station, ref StationIndex);
                    // Station 0 reads dataList[0] and station 1 reads dataList[2]; a list with
                    // fewer than three stations throws on the odd branch, and that exception is
                    // swallowed so the defaults come back.
                    if ((Station % 2) == 0)
                    {
                        if (dataList[0].Count > StationIndex)
                        {
                            retValue = dataList[0][StationIndex];
                            return retValue;
                        }
                    }
                    else
                    {
                        if (dataList[2].Count > StationIndex)
                        {
                            retValue = dataList[2][StationIndex];
                            return retValue;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return retValue;
        }

        /// <summary>
        /// Subscribers receive the command id and a string payload built by OnSecsCommonEvent.
        /// </summary>
        public event SecsCommonEventHandler SecsCommonEvent
        {
            add { this.m_SecsCommonEventHandler += value; }
            remove { this.m_SecsCommonEventHandler -= value; }
        }

        /// <summary>
        /// With no subscriber nothing is built. Otherwise sData is chosen by commandID: XML for
        /// DefectList, a stored file name or an "F1" percentage for the record-set commands, and
        /// empty for 0, 20, SendTestResult, ReciveTestResult and unknown ids. The subscriber is
        /// called in every case, and strValue only feeds the debug log.
        /// </summary>
        private void OnSecsCommonEvent(SecsCommonEventArgs e)
        {
            if (this.m_SecsCommonEventHandler == null)
            {
                return;
            }
            string sData = "";
            bool bTestMode = e.TestData;
            string strValue = "";
            if (e.commandID == 0)
            {
                strValue = "comId: " + e.commandID.ToString();
            }
            else if (e.commandID == (int)EnumCommunicationCmmonFunctionId.DefectList)
            {
                string RootNodeName = "Data";

                //建立XML
                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                // The single root element "Data" is created and looked up again as an XmlElement
                // so the item nodes can be attached under it.
                xmlDoc.AppendChild(xmlDoc.CreateElement(RootNodeName));
                System.Xml.XmlElement TmpElement = (System.Xml.XmlElement)xmlDoc.SelectSingleNode(RootNodeName);

                {
                    List<string> nodeNameList = new List<string>();
                    List<string> nodeValueList = new List<string>();

                    // Every item name is copied, and the value list below is built in the same
                    // order. Both test and live branches add nine values: recipe, batch, order, QR
                    // code, judgement and four grading values.
                    for (int i = 0; i <= (this.SecsDataItemName_H4MiniLed.Length - 1); i++)
                    {
                        nodeNameList.Add(this.SecsDataItemName_H4MiniLed[i]);
                    }

                    if (bTestMode)
                    {
                        // Test mode sends fixed sample values so the receiving side can be checked
                        // without a real piece.
                        nodeValueList.Add("RecipeName");
                        nodeValueList.Add("Lot");
                        nodeValueList.Add("001");
                        nodeValueList.Add("QRCode");
                        nodeValueList.Add("1");
                        nodeValueList.Add("100.1");
                        nodeValueList.Add("100.2");
                        nodeValueList.Add("100.3");
                        nodeValueList.Add("100.4");

                        ObvoRo.CommonDefine.XmlExpand.XmlNodeAddChild(TmpElement, nodeNameList, nodeValueList);
                        strValue = "comId: " + e.commandID.ToString() + "/Test";
                    }
                    else
                    {
                        nodeValueList.Add(this.SendMatNo);
                        nodeValueList.Add(this.SendBatNo); //OrderNumber
                        // The order number is written with at least three digits, e.g. 7 becomes
                        // "007".
                        nodeValueList.Add(this.SendOrderNo.ToString("D3"));
                        //QR
                        string sQrCode = ReadTwoDCode(e.TotalPieceId);
                        if (string.IsNullOrEmpty(sQrCode))
                        {
                            sQrCode = "65535";
                        }

                        nodeValueList.Add(sQrCode);

                        //外觀判定 TOP>NG="0";OK="0"/BOT>NG="1";OK="0"/TOP_Class_0>NG="1";OK="1"/BOT_Class_1>NG="0";OK="1"
                        string sValue = "2"; //-1:power on寫入的預設值 0:不良 1:良品 2:AVI Recipe讀檔異常

                        // -1 is mapped to "2"; any other result is written as its number.
                        if(e.ErrorNumResult == -1)
                        {
                            sValue = "2";
                        }
                        else
                        {
                            sValue = e.ErrorNumResult.ToString();
                        }                        

                        nodeValueList.Add(sValue);

                        List<string> values = new List<string>();
                        string sValue1 = "0";
                        string sValue2 = "0";
                        string sValue3 = "0";
                        string sValue4 = "0";
                        // ReadDataGL returns the stored list for this piece, and the padding below
                        // appends "0" until there are four entries. Because that list is shared, a
                        // stored entry of two values grows to four in DataGL as well.
                        values = this.ReadDataGL(e.TotalPieceId);
                        if (values == null)
                        {
                            values = new List<string>();
                        }
                        for (int i = values.Count; i < 4; i++)
                        {
                            values.Add("0");
                        }
                        sValue1 = values[0];
                        sValue2 = values[1];
                        sValue3 = values[2];
                        sValue4 = values[3];
                        nodeValueList.Add(sValue1);
                        nodeValueList.Add(sValue2);
                        nodeValueList.Add(sValue3);
                        nodeValueList.Add(sValue4);
                        ObvoRo.CommonDefine.XmlExpand.XmlNodeAddChild(TmpElement, nodeNameList, nodeValueList);
                        // The log text is "comId: <id>/t" followed by each value and a trailing
                        // comma, e.g. "comId: <id>/tMat,Bat,007,65535,1,0,0,0,0,". The "/t" is a
                        // literal slash and t, not a tab.
                        strValue = "comId: " + e.commandID.ToString() + "/t";

                        for (int i = 0; i < nodeValueList.Count; i++)
                        {
                            strValue = strValue + nodeValueList[i] + ",";
                        }
                    }

                    // The XML is serialized before the out-of-range check, so the later check
                    // can't change what this DefectList call sends.
                    sData = ObvoRo.CommonDefine.XmlExpand.ConvertXmlToString(xmlDoc, true);

                    if (!bTestMode)
                    {
                        try
                        {
                            #region 檢查product定義 RowX,ColY外的NG產品
                            List<string> GLValueList = new List<string>();
                            List<bool> ClassFlagList = new List<bool>();
                            // Reads this piece's four flags from DataGLOutRange with "False" as
                            // the default. A missing piece therefore never starts the extra event.
                            GLValueList = this.ReadDataByStation(e.TotalPieceId, ref this.DataGLOutRange, "False", 4);

                            bool gl_value_tmp = false;
                            for (int i = 0; i < GLValueList.Count; i++)
                            {
                                // bool.TryParse accepts "True" or "true" in any case; anything
                                // else, including numbers such as "1", counts as false.
                                if (bool.TryParse(GLValueList[i], out gl_value_tmp))
                                {
                                    ClassFlagList.Add(gl_value_tmp);
                                }
                                else
                                {
                                    ClassFlagList.Add(false);
                                }
                            }
                            gl_value_tmp = false;
                            for (int i = 0; i < ClassFlagList.Count; i++)
                            {
                                if (ClassFlagList[i])
                                {
                                    gl_value_tmp = true;
                                    break;
                                }
                            }

                            // Any single true flag is enough. The ReciveTestResult event goes
                            // through a new background thread, so the subscriber may see it before
                            // or after the DefectList callback below, and this call does not wait
                            // for it.
                            if (gl_value_tmp)
                            {
                                SecsCommonEventArgs sce_TextResult = new SecsCommonEventArgs();
                                sce_TextResult.commandID = (int)EnumCommunicationCmmonFunctionId.ReciveTestResult;
                                sce_TextResult.TotalPieceId = e.TotalPieceId;

                                object[] para_TextResult = new object[1];
                                para_TextResult[0] = sce_TextResult;
                                Thread TriggerReciveResultThread = new Thread(TriggerReciveResultFunction);
                                TriggerReciveResultThread.IsBackground = true;
                                TriggerReciveResultThread.Name = "SecsEventReciveResultThread";
                                TriggerReciveResultThread.Start(para_TextResult);
                            }
                            #endregion
                        }
                        catch (Exception ex)
                        {
                            // A failure here is only logged, so the DefectList payload is still
                            // sent.
                            GlobalVar.DebugMsg.Add("", "", "OnSecsCommonEvent", "GLValueAbnormal Error:" + ex.Message);
                        }
                    }
                }

            }
            
            else if (e.commandID == (int)EnumCommunicationCmmonFunctionId.RecordSetLoadName)
            {
                strValue = "comId: " + e.commandID.ToString();

                if (!bTestMode)
                {
                    // The stored load name is handed out once and then cleared, so a second query
                    // before it is set again returns an empty string.
                    sData = this.RecordSetLoadFileName;
                    this.RecordSetLoadFileName = "";
                    strValue = strValue + "/t" + sData;
                }
                else
                {
                    sData = "RecipeNameLoad";
                    strValue = strValue + "/t" + sData + " test";
                }
            }
            else if (e.commandID == (int)EnumCommunicationCmmonFunctionId.RecordSetLoadPercent)
            {
                strValue = "comId: " + e.commandID.ToString();
                if (!bTestMode)
                {
                    // The percentage is formatted with one decimal, e.g. 70 becomes "70.0".
                    sData = this.ReadLoadLearnFilePercent().ToString("F1");
                    strValue = strValue + "/t" + sData;
                }
                else
                {
                    double d = 70;
                    sData = d.ToString("F1");
                    strValue = strValue + "/t" + sData + " test";
                }
            }
            else if (e.commandID == (int)EnumCommunicationCmmonFunctionId.RecordSetSaveName)
            {
                strValue = "comId: " + e.commandID.ToString();
                if (!bTestMode)
                {
                    // The save name is handed out once and cleared, as with the load name.
                    sData = this.RecordSetSaveFileName;
                    this.RecordSetSaveFileName = "";
                    strValue = strValue + "/t" + sData;
                }
                else
                {
                    sData = "RecipeNameSave";
                    strValue = strValue + "/t" + sData + " test";
                }
            }
            else if (e.commandID == (int)EnumCommunicationCmmonFunctionId.RecordSetSavePercent)
            {
                strValue = "comId: " + e.commandID.ToString();
                if (!bTestMode)
                {
                    // Formatted like the load percentage, e.g. 80 becomes "80.0".
                    sData = this.ReadSaveLearnFilePercent().ToString("F1");
                    strValue = strValue + "/t" + sData;
                }
                else
                {
                    double d = 80;
                    sData = d.ToString("F1");
                    strValue = strValue + "/t" + sData + " test";
                }
            }
            else if (e.commandID == 20)
            {
                strValue = "comId: " + e.commandID.ToString();
            }
            else if (e.commandID == (int)EnumCommunicationCmmonFunctionId.SendTestResult)
            {
                strValue = "comId: " + e.commandID.ToString();
            }
            else if (e.commandID == (int)EnumCommunicationCmmonFunctionId.ReciveTestResult)
            {
                strValue = "comId: " + e.commandID.ToString();
            }
            // The subscriber gets the command id and sData, which is empty for ids that build no
            // payload.
            if (this.m_SecsCommonEventHandler != null)
            {
                GlobalVar.DebugMsg.Add("", "", "OnSecsCommonEvent", strValue);
                this.m_SecsCommonEventHandler(e.commandID, sData);
            }
            else
            {
                GlobalVar.DebugMsg.Add("", "", "OnSecsCommonEvent", "NoTrigger " + strValue);
            }
        }



        /// <summary>
        /// Thread entry point: the parameter must be an object[] with the SecsCommonEventArgs at
        /// index 0, otherwise the casts throw on that thread. Live events are dropped while
        /// bEnableSecsEvent is false, but test events always pass.
        /// </summary>
        public void TriggerReciveResultFunction(object parameter)
        {
            object[] paraList = (object[])parameter;
            SecsCommonEventArgs e = (SecsCommonEventArgs)paraList[0];

            //只有設備接收才會設定線程循環等待機台判抖動，所以這裡沒有設定抖動延遲
            if (!e.TestData)
            {
                if (!this.bEnableSecsEvent)
                {
                    return;
                }
            }
            OnSecsCommonEvent(e);
        }

        /// <summary>
        /// Returns at once. A background thread sleeps delayTime milliseconds, then starts a second
        /// thread that runs TriggerReciveResultFunction with TestData set, so the canned test
        /// branches of OnSecsCommonEvent answer. delayTime -1 waits forever, and other negative
        /// values make Thread.Sleep throw on the worker thread.
        /// </summary>
        public void TestOnSecsCommonEvent(int commandID, int delayTime = 0)
        {
            object[] para = new object[2];
            para[0] = commandID;
            para[1] = delayTime;

            Thread TestOnSecsCommonEventThread = new Thread(TestOnSecsCommonEventFunction);
            TestOnSecsCommonEventThread.IsBackground = true;
            TestOnSecsCommonEventThread.Name = "TestOnCpcCommonEventThread";
            TestOnSecsCommonEventThread.Start(para);
        }

        private void TestOnSecsCommonEventFunction(object parameter)
        {
            object[] paraList = (object[])parameter;
            // The unboxing casts need exactly an int at indexes 0 and 1, which
            // TestOnSecsCommonEvent always provides.
            int commandID = (int)paraList[0];
            int dt = (int)paraList[1];
            Thread.Sleep(dt);
            // Only commandID and TestData are set; the test branches of OnSecsCommonEvent don't
            // read TotalPieceId.
            SecsCommonEventArgs e = new SecsCommonEventArgs();
            e.commandID = commandID;
            e.TestData = true;

            object[] para_TestOnSecsCommonEvent = new object[1];
            para_TestOnSecsCommonEvent[0] = e;
            Thread TriggerReciveResultThread = new Thread(TriggerReciveResultFunction);
            TriggerReciveResultThread.IsBackground = true;
            TriggerReciveResultThread.Name = "TestOnSecsCommonEventFunctionThread";
            TriggerReciveResultThread.Start(para_TestOnSecsCommonEvent);
        }

        /// <summary>
        /// Replaces RecipeParameterSettingData with the rows of a comma-separated file. A missing
        /// file leaves it empty because it is cleared first.
        /// </summary>
        public void LoadRecipeParameterSetting(string FileName)
        {
            this.RecipeParameterSettingData.Clear();
            string[] lines = null;
            System.IO.StreamReader sr = null;
            if (!System.IO.File.Exists(FileName))
            {
                return;
            }
            sr = new System.IO.StreamReader(FileName, System.Text.Encoding.Default);
            string fileTotalLinesString = sr.ReadToEnd();
            // Lines are split only on CRLF, so a file with bare LF line ends becomes one row.
            // Blank lines are dropped before the header lines are skipped, so they don't count
            // toward RecipeParameterListHeadLine.
            lines = fileTotalLinesString.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            sr.Close();
            // The first RecipeParameterListHeadLine lines are skipped as headers. Example with one
            // header line and the text "Name,Val" CRLF "A,1" CRLF: a single row ["A", "1"] is
            // stored.
            for (int i = this.RecipeParameterListHeadLine; i < lines.Length; i++)
            {
                // Plain comma split with no quote handling, so a quoted field that contains a
                // comma becomes two columns and rows can differ in length.
                string[] lineData = lines[i].Split(',');
                this.RecipeParameterSettingData.Add(new List<string>(lineData));
            }
        }
        #endregion
    }
}
