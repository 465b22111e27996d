/*
 * Sends commands to the PPCs and, over the local link, to the 3D side, and tracks their replies
 * through per-PPC flag, progress and buffer arrays shared across the class. Several methods turn a
 * piece number and side into a PPC index the same way, with even indices for the front side and
 * odd ones for the back. SetStartLive sends queued 2D codes and a start-live command. It also
 * clears the reply flag that CheckStartLiveOKFlagAllRespond reads and grows the image-buffer
 * counts that CheckImageBufferNum reports. Recipe load, save and delete each reset their reply
 * flags before sending, so a Check...AllRespond call means something only after its Set... call.
 * SetResetCount zeroes the counters, queues and piece tracking that SetStartLive builds up.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.IO;
using System.Text;
using ObvoRo.CommonDefine;

namespace ObvoRo
{
    // Extended functions of McDLL class
    public partial class WelreLix
    {
        #region " Send StarLive to PPC "
        /// <summary>
        /// set the flage in order to send socket command '1' to PPC to do inspect
        /// </summary>
        /// <param name="_Piece"></param>
        /// <param name="_Side"></param>
        /// <remarks></remarks>
        public void SetStartLive(int _Piece = 1, int _Side = 0)
        {
            // Piece numbers start at 1; zero or negative values are treated as piece 1, so the
            // index formula below never sees a negative (_Piece - 1).
            if (_Piece <= 1)
            {
                _Piece = 1;
            }

            // Maps piece and side to a PPC index. With PpcMaxNumber 4, piece 2 front gives ((1 %
            // 2) * 2) + 0 = 2 and piece 3 back gives ((2 % 2) * 2) + 1 = 1. With PpcMaxNumber 2
            // the modulo by 1 is always 0, so the index is just _Side.
            // CheckStartLiveOKFlagAllRespond and CheckImageBufferNum repeat this mapping, and all
            // three must stay identical.
            int inSightId = 0;

            //recipe not support to PPCmax number = 4
            if (PpcMaxNumber == 1)
                inSightId = 0;//只有1side
            else
                inSightId = ((_Piece - 1) % (PpcMaxNumber / 2)) * 2 + _Side;

            // *****=>20160318 modify for 2d front back sensor.
            #region " 2D Code added on the trigger recived cognition information "
            if (_Side % 2 == 0)//正面
            {
                // Only a strictly larger piece number starts a new count; a repeated or smaller
                // number counts as another trigger for the current piece. After SetResetCount
                // zeroes FrontLastStartLivePiece, the first call always lands here because the
                // piece is at least 1.
                if (_Piece > FrontLastStartLivePiece)//新站別
                {
                    GlobalVar.DebugMsg.Add("", "", "SetStartLive", "Change Piece Reset F Id: " + inSightId.ToString());
                    FrontLastStartLivePiece = _Piece;
                    FrontLastStartLivePieceCount = 0;
                }
                else
                {
                    FrontLastStartLivePieceCount++;
                }

                // Guards the division below; a zero multiplier is forced to 1 and logged, so the
                // whole scan count is used.
                if (FrontMulteNumber == 0)
                {
                    GlobalVar.DebugMsg.Add("", "", "SetStartLive", "FrontMulteNumber Find 0");
                    FrontMulteNumber = 1;
                }

                // Integer division gives the number of triggers between 2D-code sends. For
                // example, 6 scans with multiplier 2 gives 3, so codes go out when the count is 0,
                // 3, 6 and so on. 1 scan with multiplier 2 gives 0, and nothing is sent.
                int clearTargetCount = (int)GetMotionScanNumber(inSightId) / FrontMulteNumber;//正面要+1張，因為後面是觸發後直接拍攝

                if (clearTargetCount != 0)
                {

                    // Count 0 is the first trigger of a piece, so each new piece always gets a
                    // send attempt and a trigger thread.
                    if ((FrontLastStartLivePieceCount) % clearTargetCount == 0)//用完才能拿掉
                    {
                        #region Use SimulateSendTwoDCod
                        // The simulated code takes priority: when it is enabled,
                        // FrontTwoDCodeTempPass is not dequeued at all, and queued front codes
                        // stay in place.
                        if (UseSimulateSendTwoDCode)//在正面後面都很大的情況下只能正面偷タ了...
                        {
                            // A null or empty simulated code skips the send, but the trigger
                            // thread below still starts.
                            string sendTwoDCode = GetSimulateTwoDCode();
                            if (!String.IsNullOrEmpty(sendTwoDCode))
                            {
                                // The code is copied into the 40-byte field of a SendString, which
                                // is then serialized; unused bytes stay zero. A byte array longer
                                // than 40 makes CopyTo throw, so codes must fit.
                                SendString SS = new SendString() { sData = new byte[40] };
                                MyString.ToASCIIByteArray(sendTwoDCode).CopyTo(SS.sData, 0);
                                SS.cDoJob = 150;

                                var buffer = ByteConvert.StructToBytes(SS);
                                GlobalVar.MessageControl.SendData(inSightId, '\u0096', buffer, buffer.Length);
                                GlobalVar.DebugMsg.Add("", "", "SetStartLive", "Send Simulate 2D/iID: " + sendTwoDCode + "/" + inSightId.ToString());

                                Thread.Sleep(this.Wait2DCodeSend);//馬達有加速度的關係所以要等一下
                            }
                        }
                        #endregion

                        else if (FrontTwoDCodeTempPass.Count > 0)
                        {
                            // Each matching trigger consumes one queued code, so the queue shrinks
                            // by one entry per clearTargetCount triggers; an empty queue only
                            // skips the send.
                            string sendTwoDCode = FrontTwoDCodeTempPass.Dequeue();
                            if (!String.IsNullOrEmpty(sendTwoDCode))
                            {
                                SendString SS = new SendString() { sData = new byte[40] };
                                MyString.ToASCIIByteArray(sendTwoDCode).CopyTo(SS.sData, 0);
                                SS.cDoJob = 150;

                                var buffer = ByteConvert.StructToBytes(SS);
                                GlobalVar.MessageControl.SendData(inSightId, '\u0096', buffer, buffer.Length);
                                GlobalVar.DebugMsg.Add("", "", "SetStartLive", "Send Count/2D/iID: " + FrontTwoDCodeTempPass.Count.ToString() + "/" + sendTwoDCode + "/" + inSightId.ToString() + "\t");

                                Thread.Sleep(this.Wait2DCodeSend);//馬達有加速度的關係所以要等一下
                            }
                        }

                        #region " Perform Trigger Event Setting "

                        // The trigger handler runs on its own background thread, so SetStartLive
                        // returns without waiting for it, and the thread does not keep the process
                        // alive. It starts on every matching count, whether or not a 2D code was
                        // sent.
                        var arg = new SecsCommonEventArgs() { commandID = 0 };
                        object[] objArray = { arg };
                        //PPC2 START_END
                        System.Threading.Thread TriggerThread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(TriggerReciveResultFunction))
                        {
                            IsBackground = true,
                            Name = "SecsPieceInspectStartEventThread"
                        };
                        TriggerThread.Start(objArray);
                        #endregion
                    }
                }
                else
                {
                    // Reached when the scan count is smaller than the multiplier. No code is sent
                    // and no trigger thread starts, but the start-live command below still goes
                    // out.
                    GlobalVar.DebugMsg.Add("", "", "SetStartLive", "SinglePieceScanNumber Front Find 0");
                }
            }
            else//背面感測器比較快，要拍攝時才發觸發
            {
                #region " 2D Code added on the trigger recived sense information "

                // Same piece tracking as the front side but with its own fields, so front and back
                // counts advance independently.
                if (_Piece > BackLastStartLivePiece)//新站別
                {
                    BackLastStartLivePiece = _Piece;
                    BackLastStartLivePieceCount = 0;
                }
                else
                {
                    BackLastStartLivePieceCount++;
                }

                if (BackMulteNumber == 0)
                {
                    GlobalVar.DebugMsg.Add("", "", "SetStartLive", "BackMulteNumber Find 0");
                    BackMulteNumber = 1;
                }

                // Same integer division as the front side. Unlike the front, the back side needs a
                // queued code before it acts, and it starts no trigger thread.
                int drawTwoDCode = (int)GetMotionScanNumber(inSightId) / BackMulteNumber;

                if (drawTwoDCode != 0)
                {
                    // Both conditions must hold: a matching count with an empty queue sends
                    // nothing, and this side never uses a simulated code.
                    if ((BackLastStartLivePieceCount) % drawTwoDCode == 0 && BackTwoDCodeTempPass.Count > 0)
                    {
                        string sendTwoDCode = BackTwoDCodeTempPass.Dequeue();
                        if (!String.IsNullOrEmpty(sendTwoDCode))
                        {
                            SendString SS = new SendString() { sData = new byte[40] };
                            MyString.ToASCIIByteArray(sendTwoDCode).CopyTo(SS.sData, 0);
                            SS.cDoJob = 150;

                            var buffer = ByteConvert.StructToBytes(SS);
                            GlobalVar.MessageControl.SendData(inSightId, '\u0096', buffer, buffer.Length);
                            GlobalVar.DebugMsg.Add("", "", "SetStartLive", "Send Count/2D/iID: " + BackTwoDCodeTempPass.Count.ToString() + "/" + sendTwoDCode + "/" + inSightId.ToString());

                            Thread.Sleep(this.Wait2DCodeSend);//馬達有加速度的關係所以要等一下
                        }
                    }
                }
                else
                {
                    GlobalVar.DebugMsg.Add("", "", "SetStartLive", "SinglePieceScanNumber Back Find 0");
                }

                #endregion
            }

            #endregion

            // The reply flag is cleared before the command is sent, so a reply arriving right
            // after the send is not overwritten. CheckStartLiveOKFlagAllRespond reads this same
            // entry.
            _StartLiveOKFlag[inSightId] = false;
            // The start-live command carries a single zero byte as its payload.
            GlobalVar.MessageControl.SendData(inSightId, '\u0082', new byte[1], 1);
            GlobalVar.DebugMsg.Add(LogType.LogPPCSocket, "", "", "Send SOCKET_StartLive To PPC:" + (inSightId + 1).ToString());

            // When set, the command is still sent, but no image-buffer counting happens.
            if (bNoCountBuffer)
            {
                return;
            }

            // Even indices share iTopStarLiveTimes and odd ones share iBackStarLiveTimes, so with
            // four PPCs both front PPCs feed the same counter.
            if (inSightId % 2 == 0)
            {
                iTopStarLiveTimes++;
                // Adds to the buffer once per Port1_ScanNumber triggers: with Port1_ScanNumber 3,
                // the third, sixth and later multiples of three add. A scan number of 0 or less
                // makes every call add.
                if (iTopStarLiveTimes >= GlobalVar.FlowController.Data.Port1_ScanNumber)
                {
                    if (GlobalVar.ProductInfo.PPCData.bMSScanCEnable)
                    {
                        // With multi-scan enabled, the buffer grows by the configured piece count
                        // per full scan instead of by 1; only the plain path logs the new value.
                        _iPPCImageBuffer[inSightId] = _iPPCImageBuffer[inSightId] + GlobalVar.ProductInfo.PPCData.nMSScanCPcsNumber;
                    }
                    else
                    {
                        _iPPCImageBuffer[inSightId] += 1;
                        GlobalVar.DebugMsg.Add("", "", "SetStartLive", "PPC:" + (inSightId + 1).ToString() + "\tBuff++ Num: " + _iPPCImageBuffer[inSightId].ToString());
                    }
                    iTopStarLiveTimes = 0;
                }
            }
            else
            {
                iBackStarLiveTimes++;
                // Back-side counterpart, using Port2_ScanNumber and the S multi-scan settings.
                if (iBackStarLiveTimes >= GlobalVar.FlowController.Data.Port2_ScanNumber)
                {
                    if (GlobalVar.ProductInfo.PPCData.bMSScanSEnable)
                    {
                        _iPPCImageBuffer[inSightId] = _iPPCImageBuffer[inSightId] + GlobalVar.ProductInfo.PPCData.nMSScanSPcsNumber;
                    }
                    else
                    {
                        _iPPCImageBuffer[inSightId] += 1;
                        GlobalVar.DebugMsg.Add("", "", "SetStartLive", "PPC:" + (inSightId + 1).ToString() + "\tBuff++ Num: " + _iPPCImageBuffer[inSightId].ToString());
                    }
                    iBackStarLiveTimes = 0;
                }
            }
        }

        /// <summary>
        /// Check the flage to know that the PPC are recived socket command '1' or not
        /// </summary>
        /// <param name="_Piece"></param>
        /// <param name="_Side"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public Boolean CheckStartLiveOKFlagAllRespond(int _Piece = 1, int _Side = 0)
        {
            if (_Piece <= 1)
            {
                _Piece = 1;
            }

            // Uses the same piece/side-to-index mapping as SetStartLive, so the flag checked here
            // is the one SetStartLive cleared. It reads true only after that flag is set again
            // following the send.
            int inSightId = 0;

            //recipe not support to PPCmax number = 4
            if (PpcMaxNumber == 1)
                inSightId = 0;//只有1side
            else
                inSightId = ((_Piece - 1) % (PpcMaxNumber / 2)) * 2 + _Side;

            return _StartLiveOKFlag[inSightId];
        }

        #endregion

        #region " Send start/finish to 3D "

        /// <summary>
        /// Sends the scan-start command over the local link, with the text "0" in a SendString
        /// payload and job value 51; when not connected it only logs.
        /// </summary>
        public void Set3DScanStart()
        {
            int inSightId = 0;

            SendString SS = new SendString() { sData = new byte[40] };
            MyString.ToASCIIByteArray(inSightId.ToString()).CopyTo(SS.sData, 0);
            SS.cDoJob = 51;

            var buffer = ByteConvert.StructToBytes(SS);

            if (GlobalVar.LocalMessageControl.Local_Connecting)
            {
                GlobalVar.DebugMsg.Add(LogType.Log3DCamera, "", "Set3DScanStart", "Send SOCKET_3dDectorScanStart");

                // Clearing the flag before sending means Check3dDectorStartEnd reports false from
                // this point until the flag is set true again.
                GlobalVar.ThreeDDectorControl.bThreeD_StartEnd = false;//Clean 3D StartEnd Flag
                GlobalVar.LocalMessageControl.SendDataLocal(0, '\u00A2', buffer, buffer.Length);
            }
            else
            {
                GlobalVar.DebugMsg.Add(LogType.Log3DCamera, "", "Set3DScanStart", "No Connect");
            }
        }

        /// <summary>
        /// The finish command has no payload (null, length 0); when disconnected nothing is sent
        /// and the call is only logged.
        /// </summary>
        public void Set3DScanFinish()
        {
            if (GlobalVar.LocalMessageControl.Local_Connecting)
            {
                GlobalVar.DebugMsg.Add(LogType.Log3DCamera, "", "Set3DScanFinish", "Send SOCKET_3dDectorScanFinish");
                GlobalVar.LocalMessageControl.SendDataLocal(0, '\u00A1', null, 0);
            }
            else
            {
                GlobalVar.DebugMsg.Add(LogType.Log3DCamera, "", "Set3DScanFinish", "No Connect");
            }
        }

        #region " 3D Cmd Mat Bat Serial "
        /// <summary>
        /// Builds Mat&amp;Bat-Serial_OrderNo from the 3D control's getters; for example, material
        /// M1, batch B2, serial 5 and order 7 give M1&amp;B2-5_7. The text goes into a fixed
        /// 100-byte zero-padded buffer, and longer text makes CopyTo throw. When disconnected,
        /// nothing is sent or logged.
        /// </summary>
        public void SetSend3dCameraMat_Bat_Serial()
        {
            s3dCameraMat_Bat_Serial s = new s3dCameraMat_Bat_Serial();
            s.sMat = GlobalVar.ThreeDDectorControl.GetThreeD_MaterialNo();
            s.sBat = GlobalVar.ThreeDDectorControl.GetThreeD_BatNo();
            s.Serial = GlobalVar.ThreeDDectorControl.GetThreeD_serialNo();
            s.sOrderNo = GlobalVar.ThreeDDectorControl.GetThreeD_OrderNo();

            byte[] buffer = new byte[100];

            string sCmd = s.sMat + "&" + s.sBat + "-" + s.Serial + "_" + s.sOrderNo;

            MyString.ToASCIIByteArray(sCmd).CopyTo(buffer, 0);

            if (GlobalVar.LocalMessageControl.Local_Connecting)
            {
                GlobalVar.DebugMsg.Add(LogType.Log3DCamera, "", "SetSend3dCameraMat_Bat_Serial", "Send SOCKET_3dCameraMat_Bat_Serial");
                GlobalVar.LocalMessageControl.SendDataLocal(0, '\u00A8', buffer, buffer.Length);
            }
        }
        #endregion

        #region " 3D PG4.0 Jump pieces for 3D Inspect "
        /// <summary>
        /// PG4.0 Jump pieces for 3D Inspect
        /// </summary>
        /// <param name="_IsJumpPiecesInsp"></param>
        /// <param name="_JumpPieces"></param>
        /// <remarks></remarks>
        public void SetSend3dJumpPiecesInspInfo(bool _IsJumpPiecesInsp, int _JumpPieces)
        {
            // The whole struct is serialized; if the local link is down, the message is dropped
            // without a log entry.
            s3dCameraJumpPieceInspInfo t = new s3dCameraJumpPieceInspInfo();
            t.IsJumpPiecesInsp = _IsJumpPiecesInsp;
            t.JumpPieces = _JumpPieces;
            byte[] buffer = ByteConvert.StructToBytes(t);
            if (GlobalVar.LocalMessageControl.Local_Connecting)
            {
                GlobalVar.LocalMessageControl.SendDataLocal(0, '\u00A9', buffer, buffer.Length);
            }
        }
        #endregion

        #region " 3D Cmd Auto Run "
        /// <summary>
        /// Same payload as Set3DScanStart (text "0", job 51) but a different command, and it leaves
        /// the start/end flag untouched.
        /// </summary>
        public void SetSend3dCameraAutoRun()
        {
            int inSightId = 0;

            SendString SS = new SendString() { sData = new byte[40] };
            MyString.ToASCIIByteArray(inSightId.ToString()).CopyTo(SS.sData, 0);
            SS.cDoJob = 51;

            var buffer = ByteConvert.StructToBytes(SS);

            if (GlobalVar.LocalMessageControl.Local_Connecting)
            {
                GlobalVar.DebugMsg.Add(LogType.Log3DCamera, "", "SetSend3dCameraAutoRun", "Send SOCKET_3dCameraAutoRun");
                GlobalVar.LocalMessageControl.SendDataLocal(0, '\u00A5', buffer, buffer.Length);
            }
            else
            {
                GlobalVar.DebugMsg.Add(LogType.Log3DCamera, "", "SetSend3dCameraAutoRun", "No Connect");
            }
        }

        /// <summary>
        /// Returns the flag that Set3DScanStart clears before each scan start.
        /// </summary>
        public bool Check3dDectorStartEnd()
        {
            if (GlobalVar.ThreeDDectorControl.bThreeD_StartEnd)
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// AutoRunFlag is cleared only when the finish command was actually sent; when disconnected
        /// it keeps its value.
        /// </summary>
        public void SetSend3dCameraAutoRunFinish()
        {
            if (GlobalVar.LocalMessageControl.Local_Connecting)
            {
                GlobalVar.DebugMsg.Add(LogType.Log3DCamera, "", "SetSend3dCameraAutoRunFinish", "Send SOCKET_3dCameraAutoRunFinish");
                GlobalVar.LocalMessageControl.SendDataLocal(0, '\u00A7', null, 0);
                GlobalVar.ThreeDDectorControl.AutoRunFlag = false;
            }
            else
            {
                GlobalVar.DebugMsg.Add(LogType.Log3DCamera, "", "SetSend3dCameraAutoRunFinish", "No Connect");
            }
        }
        #endregion

        #endregion

        #region " LoadFile "
        /// <summary>
        /// Overall progress is that of the slowest PPC. Starting at 100 and taking the minimum,
        /// values 40, 75 and 100 give 40. With PpcMaxNumber 0 the result is 100.
        /// </summary>
        public double ReadLoadLearnFilePercent()
        {
            double Lowest = 100;
            for (int i = 0; i < PpcMaxNumber; ++i)
                if (_LoadLearnFilePercent[i] < Lowest)
                    Lowest = _LoadLearnFilePercent[i];

            return Lowest;
        }

        /// <summary>
        /// Zeroes progress for every PPC, so ReadLoadLearnFilePercent starts from 0 for a new load.
        /// </summary>
        private void ResetLoadLearnFilePercent()
        {
            for (int i = 0; i < PpcMaxNumber; ++i)
                _LoadLearnFilePercent[i] = 0;
        }

        /// <summary>
        /// Resets flags and progress first, so Check and Read calls don't see results of an earlier
        /// load. It then sends the raw recipe-name bytes with command 'I' to every PPC, whereas
        /// save and delete wrap the name in a SendString struct.
        /// </summary>
        public void SetLoadFile(string RecipeName)
        {
            ResetLoadFileOKFlag();
            ResetLoadLearnFilePercent();

            byte[] buffer = MyString.ToASCIIByteArray(RecipeName);
            bRecordSetLoadFileSocket = true;
            RecordSetLoadFileName = RecipeName;
            for (int i = 0; i < PpcMaxNumber; ++i)
            {
                GlobalVar.MessageControl.SendData(i, 'I', buffer, buffer.Length);
                GlobalVar.DebugMsg.Add(LogType.LogPPCSocket, "", "", "Send SOCKET_LoadFile To PPC:" + (i + 1).ToString() + " RecipeName:" + RecipeName);
            }
        }

        /// <summary>
        /// Has no range check of its own; ID must be a valid index into _LoadFileOKFlag.
        /// </summary>
        public Boolean ReadLoadFileOKFlag(int ID)
        {
            return _LoadFileOKFlag[ID];
        }

        private void ResetLoadFileOKFlag()
        {
            for (int i = 0; i < PpcMaxNumber; ++i)
                _LoadFileOKFlag[i] = false;
        }

        /// <summary>
        /// True only when every PPC from 0 to PpcMaxNumber - 1 has its flag set; the loop stops at
        /// the first false. With PpcMaxNumber 0 the loop is empty and the result is true.
        /// </summary>
        public bool CheckLoadFileOKFlagAllRespond()
        {
            bool Respond = true;

            for (int i = 0; i < PpcMaxNumber; ++i)
                if (_LoadFileOKFlag[i] == false)
                {
                    Respond = false;
                    break;
                }

            return Respond;
        }
        #endregion

        #region " SaveFile "
        /// <summary>
        /// Takes the same slowest-PPC minimum as ReadLoadLearnFilePercent, but over the save
        /// progress.
        /// </summary>
        public double ReadSaveLearnFilePercent()
        {
            double Lowest = 100;
            for (int i = 0; i < PpcMaxNumber; ++i)
                if (_SaveLearnFilePercent[i] < Lowest)
                    Lowest = _SaveLearnFilePercent[i];

            return Lowest;
        }

        private void ResetSaveLearnFilePercent()
        {
            for (int i = 0; i < PpcMaxNumber; ++i)
                _SaveLearnFilePercent[i] = 0;
        }

        /// <summary>
        /// Sends the recipe name inside a 40-byte SendString with job 0x48, but only to the first
        /// numberOfSide PPC indices: 0 and 1, or only 0 when there is one PPC. The flags are still
        /// reset for all PPCs.
        /// </summary>
        public void SetSaveFile(string RecipeName)
        {
            ResetSaveFileOKFlag();
            ResetSaveLearnFilePercent();

            SendString SS = new SendString() { sData = new byte[40] };
            MyString.ToASCIIByteArray(RecipeName).CopyTo(SS.sData, 0);//\\" copy to byte[30]
            SS.cDoJob = 0x48;//'H' 

            var buffer = ByteConvert.StructToBytes(SS);
            int numberOfSide = 2;//正反
            if (PpcMaxNumber == 1)
                numberOfSide = 1;
            this.bRecordSetSaveFileSocket = true;
            this.RecordSetSaveFileName = RecipeName;
            for (int i = 0; i < numberOfSide; ++i)
            {
                GlobalVar.MessageControl.SendData(i, 'H', buffer, buffer.Length);
                GlobalVar.DebugMsg.Add(LogType.LogPPCSocket, "", "", "Send SOCKET_SaveFile To PPC:" + (i + 1).ToString() + " RecipeName:" + RecipeName);
            }
        }

        public Boolean ReadSaveFileOKFlag(int ID)
        {
            return _SaveFileOKFlag[ID];
        }

        private void ResetSaveFileOKFlag()
        {
            for (int i = 0; i < PpcMaxNumber; ++i)
                _SaveFileOKFlag[i] = false;
        }

        /// <summary>
        /// Checks only the indices SetSaveFile sent to, so with four PPCs, indices 2 and 3 are not
        /// waited on.
        /// </summary>
        public bool CheckSaveFileOKFlagAllRespond()
        {
            bool Respond = true;
            int numberOfSide = 2;//正反
            if (PpcMaxNumber == 1)
                numberOfSide = 1;

            for (int i = 0; i < numberOfSide; ++i)
                if (_SaveFileOKFlag[i] == false)
                {
                    Respond = false;
                    break;
                }

            return Respond;
        }
        #endregion

        #region " SetDeleteFile "
        /// <summary>
        /// Same pattern as SetSaveFile, with job 0x4A and command 'J' and no progress tracking.
        /// </summary>
        public void SetDeleteFile(string RecipeName)
        {
            ResetDeleteFileOKFlag();

            SendString SS = new SendString() { sData = new byte[40] };
            MyString.ToASCIIByteArray(RecipeName).CopyTo(SS.sData, 0);//\\" copy to byte[30]
            SS.cDoJob = 0x4A;//'J' 

            var buffer = ByteConvert.StructToBytes(SS);
            int numberOfSide = 2;//正反
            if (PpcMaxNumber == 1)
                numberOfSide = 1;

            for (int i = 0; i < numberOfSide; ++i)
            {
                GlobalVar.MessageControl.SendData(i, 'J', buffer, buffer.Length);
                GlobalVar.DebugMsg.Add(LogType.LogPPCSocket, "", "", "Send SOCKET_DeleteFile To PPC:" + (i + 1).ToString() + " RecipeName:" + RecipeName);
            }
        }

        private Boolean ReadDeleteFileOKFlag(int ID)
        {
            return _DeleteFileOKFlag[ID];
        }

        private void ResetDeleteFileOKFlag()
        {
            for (int i = 0; i < PpcMaxNumber; ++i)
                _DeleteFileOKFlag[i] = false;
        }

        /// <summary>
        /// Mirrors CheckSaveFileOKFlagAllRespond over the delete flags and the same one or two
        /// indices.
        /// </summary>
        public bool CheckDeleteFileOKFlagAllRespond()
        {
            bool Respond = true;
            int numberOfSide = 2;//正反
            if (PpcMaxNumber == 1)
                numberOfSide = 1;

            for (int i = 0; i < numberOfSide; ++i)
                if (_DeleteFileOKFlag[i] == false)
                {
                    Respond = false;
                    break;
                }

            return Respond;
        }
        #endregion

        #region " For VSName "
        /// <summary>
        /// Sends a caller-supplied name to every PPC, wrapped in a 40-byte SendString with job
        /// 0x4B. The other overload sends a generated name as raw bytes under the same 'K' command.
        /// </summary>
        public void SetSendVSNameFile(string VSName)
        {
            SendString SS = new SendString() { sData = new byte[40] };
            MyString.ToASCIIByteArray(VSName).CopyTo(SS.sData, 0);//\\" copy to byte[30]
            SS.cDoJob = 0x4B;//'K'     

            var buffer = ByteConvert.StructToBytes(SS);
            for (int i = 0; i < PpcMaxNumber; ++i)
            {
                GlobalVar.MessageControl.SendData(i, 'K', buffer, buffer.Length);
                GlobalVar.DebugMsg.Add(LogType.LogPPCSocket, "", "", "Send SOCKET_SendVSName To PPC:" + (i + 1).ToString() + "VSName: " + VSName);
            }
        }

        /// <summary>
        /// Derives the next order number for a material/batch pair and reserves it on disk unless
        /// date mode is on. It then sends Mat&amp;Bat-Order to every PPC.
        /// </summary>
        public void SetSendVSNameFile(string MatNo, string BatNo)
        {
            GlobalVar.DebugMsg.Add("", "", "SetSendVSNameFile", "Get MatBat: " + MatNo + " " + BatNo);

            // A change of material or batch restarts numbering, so the first order of a new pair
            // is 1.
            if (MatNo != this.SendMatNo)
            {
                this.SendMatNo = MatNo;
                this.SendOrderNo = 0;//reset
            }

            if (BatNo != this.SendBatNo)
            {
                this.SendBatNo = BatNo;
                this.SendOrderNo = 0;//reset
            }
            
            // Wraps after 999: a value of 999 resets to 0 and the increment below yields 1, which
            // keeps the normal range at 1 to 999 for the D3 format.
            if (this.SendOrderNo >= 999)
                this.SendOrderNo = 0;//reset
                       
            this.SendOrderNo++;

            

            if (bOrderNoByDate)
            {
                // Date mode replaces the counter with MMddHHmmss read as an integer. Its largest
                // value, 1231235959, still fits in Int32, and D3 then prints all ten digits. No
                // reservation file is made in this mode.
                this.SendOrderNo = Convert.ToInt32(DateTime.Now.ToString("MMddHHmmss"));
            }
            else
            {
                string folder = "";
                // The folder depends on the PPC count. Paths below are built by plain
                // concatenation, so the folder string must end with a separator.
                if (PpcMaxNumber == 2 || PpcMaxNumber == 1)
                {
                    if (!Directory.Exists(this.MatBatOrderCheckExitPath2Ppc))
                    {
                        //沒有資料夾，先創立
                        Directory.CreateDirectory(this.MatBatOrderCheckExitPath2Ppc);
                    }
                    folder = this.MatBatOrderCheckExitPath2Ppc;
                }
                else
                {
                    if (!Directory.Exists(this.MatBatOrderCheckExitPath4Ppc))
                    {
                        //沒有資料夾，先創立
                        Directory.CreateDirectory(this.MatBatOrderCheckExitPath4Ppc);
                    }
                    folder = this.MatBatOrderCheckExitPath4Ppc;
                }

                string VSNameFilePath = "";
                string VSRecordFilePath = "";

                // Searches upward from the current number for the first slot where neither the .vs
                // nor the _record.txt file exists. For example, material A, batch B and number 7
                // give folder + A&B-007.vs. If every slot up to 999 is taken, SendOrderNo keeps
                // its incremented value unchecked.
                for (int i = this.SendOrderNo; i < 1000; i++)//新產生出一定有空
                {
                    VSNameFilePath = folder + this.SendMatNo + "&" + this.SendBatNo + "-" + i.ToString("D3") + ".vs";
                    VSRecordFilePath = folder + this.SendMatNo + "&" + this.SendBatNo + "-" + i.ToString("D3") + "_record.txt";

                    if (!File.Exists(VSNameFilePath) && !File.Exists(VSRecordFilePath))
                    {
                        // Creating an empty record file reserves the number, so the next call
                        // moves past it. A failure is only logged, and the number is still used.
                        StreamWriter sw = null;

                        try
                        {
                            //add record 不然後面的work order不會產生
                            sw = new StreamWriter(VSRecordFilePath, false, System.Text.Encoding.Default);
                        }
                        catch (Exception ex)
                        {
                            GlobalVar.DebugMsg.Add("", "", "SetSendVSNameFile", "WrtierRecordError: " + ex.Message);
                        }
                        finally
                        {
                            if (sw != null)
                            {
                                sw.Close();
                            }
                        }

                        // Adopts the free slot, which may be higher than the starting number.
                        this.SendOrderNo = i;
                        GlobalVar.DebugMsg.Add("", "", "SetSendVSNameFile", "CheckVSName: " + VSNameFilePath);
                        break;
                    }
                }
            }


            // record w/o done
            this.ReportMatBatOrder = this.SendMatNo + "&" + this.SendBatNo + "-" + this.SendOrderNo.ToString("D3");
            GlobalVar.DebugMsg.Add("", "", "SetSendVSNameFile", "VSName: " + this.ReportMatBatOrder);

            // Sent as raw ASCII bytes rather than inside a SendString struct.
            var buffer = MyString.ToASCIIByteArray(this.ReportMatBatOrder);
            for (int i = 0; i < PpcMaxNumber; ++i)
            {
                GlobalVar.MessageControl.SendData(i, 'K', buffer, buffer.Length);
                GlobalVar.DebugMsg.Add(LogType.LogPPCSocket, "", "", "Send SOCKET_SendVSName To PPC:" + (i + 1).ToString() + "VSName: " + this.ReportMatBatOrder);
            }
        }
        /// <summary>
        /// Zero-pads to at least three digits, so 7 gives 007; a date-mode number prints in full.
        /// </summary>
        public string ReadOrderNo()
        {
            return this.SendOrderNo.ToString("D3");
        }

        /// <summary>
        /// Rebuilds MatBatOrderRecordData from the record file. Lines are split on CRLF with empty
        /// lines dropped, and fields are split on commas with empty fields dropped, so a,,b,c gives
        /// three fields. Lines with fewer than three fields are skipped. A missing file leaves the
        /// list as it was.
        /// </summary>
        private void LoadMatBatOrderRecordData()//沒在用了
        {
            string sourcePath = this.MatBatOrderRecordFile;
            if (!File.Exists(sourcePath))
            {
                return;
            }
            string[] lines = new string[] { };
            StreamReader sr = null;
            sr = new StreamReader(sourcePath, System.Text.Encoding.Default);
            string str_lines = sr.ReadToEnd();
            lines = str_lines.Split(new string[] { "\r\n" }, System.StringSplitOptions.RemoveEmptyEntries);
            sr.Close();

            MatBatOrderRecordData = new List<MatBatOrderRecordUnit>();
            for (int i = 0; i < lines.Length; i++)
            {
                string[] data_strs = new string[] { };
                data_strs = lines[i].Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);

                if (data_strs.Length >= 3)
                {
                    this.MatBatOrderRecordData.Add(new MatBatOrderRecordUnit(data_strs));
                }
            }
        }

        /// <summary>
        /// Overwrites the record file with one line per entry, in list order, using each entry's
        /// GetSaveFormat; the list must not be null.
        /// </summary>
        private void SaveMatBatOrderRecordData()
        {
            string sourcePath = this.MatBatOrderRecordFile;
            StreamWriter sw = null;

            sw = new StreamWriter(sourcePath, false, System.Text.Encoding.Default);
            for (int i = 0; i < MatBatOrderRecordData.Count; i++)
            {
                sw.WriteLine(this.MatBatOrderRecordData[i].GetSaveFormat());//存当前信息记录
            }
            sw.Close();

        }

        #endregion

        /// <summary>
        /// Clears all counting and result state and sends command 'N' with one zero byte to every
        /// PPC. Buffers then start at 0, and the next SetStartLive call begins a fresh piece.
        /// </summary>
        public void SetResetCount()
        {
            for (int i = 0; i < PpcMaxNumber; i++)
            {
                iTopStarLiveTimes = 0;
                iBackStarLiveTimes = 0;
                _iPPCImageBuffer[i] = 0;
                GlobalVar.MessageControl.SendData(i, 'N', new byte[1], 1);
                GlobalVar.DebugMsg.Add(LogType.LogPPCSocket, "", "", "Send SOCKET_ResetCount To PPC:" + (i + 1).ToString());

                for (int j = 0; j < MaxStripNum; j++)
                {
                    m_ErrorResult[i, j] = false;
                    m_ErrorPPCNum[i, j] = 0;
                }

            }
            for (int i = 0; i < MaxStripNum; i++)
            {
                // -1 marks a piece with no result yet; GetInspectResult returns it as is and logs
                // only other values.
                m_ErrorNum[i] = -1;
            }


            iPPC1Times = 0;
            iPPC2Times = 0;
            iPPC3Times = 0;
            iPPC4Times = 0;
            nTotalInspDone = 0;
            for (int i = 0; i < StationNumber; i++)
            {
                PortDefectNum[i] = 0;
            }
            iSumDefectNum = 0;


            // Lists are created when null and cleared otherwise, so any existing reference to one
            // of these lists sees it emptied rather than replaced.
            if (DefectNumPort1 == null)
            {
                DefectNumPort1 = new List<int>();
            }
            else
            {
                DefectNumPort1.Clear();
            }
            if (DefectNumPort2 == null)
            {
                DefectNumPort2 = new List<int>();
            }
            else
            {
                DefectNumPort2.Clear();
            }
            if (DefectNumPort3 == null)
            {
                DefectNumPort3 = new List<int>();
            }
            else
            {
                DefectNumPort3.Clear();
            }
            if (DefectNumPort4 == null)
            {
                DefectNumPort4 = new List<int>();
            }
            else
            {
                DefectNumPort4.Clear();
            }

            // Zeroing the last piece makes the next SetStartLive call count as a new piece on both
            // sides, since its piece is at least 1; any queued 2D codes are dropped.
            FrontLastStartLivePiece = 0;
            FrontLastStartLivePieceCount = 0;
            FrontTwoDCodeTempPass.Clear();

            BackLastStartLivePiece = 0;
            BackLastStartLivePieceCount = 0;
            BackTwoDCodeTempPass.Clear();




            TwoDCodeRecoedListClear();
            DataGLClear();
            DataListClearByStation(ref DataGLOutRange);

        }

        /// <summary>
        /// Uses the same piece/side mapping as SetStartLive to pick which buffer count to report.
        /// </summary>
        public int CheckImageBufferNum(int _Piece = 1, int _Side = 0)
        {

            if (_Piece <= 1)
            {
                _Piece = 1;
            }

            int inSightId = 0;

            if (PpcMaxNumber == 1)
                inSightId = 0;//只有1side
            else
                inSightId = ((_Piece - 1) % (PpcMaxNumber / 2)) * 2 + _Side;

            // In the newer check, a side with multi-scan in effect and at least one buffered image
            // reports the per-scan piece count instead of the buffer count. In every other case
            // the raw buffer count is returned.
            if (NewMultiScanBufferCheck)
            {
                #region " New MultiScan check logic "

                #region " Correction Side = front "

                if (inSightId % 2 == 0)
                {
                    bool bMSScanCEnable_Control = false;
                    // When the control switch is enabled, multi-scan counts only if both the
                    // product setting and ControlEnableMultiScan are true; otherwise the product
                    // setting alone decides.
                    if (GlobalVar.ProductInfo.PPCData.EnableControlSetMultiScan)
                    {
                        bMSScanCEnable_Control = GlobalVar.ProductInfo.PPCData.bMSScanCEnable && GlobalVar.ProductInfo.PPCData.ControlEnableMultiScan;
                    }
                    else
                    {
                        bMSScanCEnable_Control = GlobalVar.ProductInfo.PPCData.bMSScanCEnable;
                    }

                    if ((bMSScanCEnable_Control) && (_iPPCImageBuffer[inSightId] > 0))//pcs/times or pcs/2 
                    {
                        return GlobalVar.ProductInfo.PPCData.nMSScanCPcsNumber;
                    }
                }
                #endregion

                #region " Correction Side = back "
                else
                {
                    bool bMSScanSEnable_Control = false;
                    if (GlobalVar.ProductInfo.PPCData.EnableControlSetMultiScan)
                    {
                        bMSScanSEnable_Control = GlobalVar.ProductInfo.PPCData.bMSScanSEnable && GlobalVar.ProductInfo.PPCData.ControlEnableMultiScan;
                    }
                    else
                    {
                        bMSScanSEnable_Control = GlobalVar.ProductInfo.PPCData.bMSScanSEnable;
                    }

                    if ((bMSScanSEnable_Control) && (_iPPCImageBuffer[inSightId] > 0))//pcs/times or pcs/2 
                    {
                        return GlobalVar.ProductInfo.PPCData.nMSScanSPcsNumber;
                    }
                }
                #endregion

                #endregion
            }

            //ORG LOGIC
            return _iPPCImageBuffer[inSightId];
        }

        /// <summary>
        /// Returns the stored result for the piece, which is -1 from SetResetCount until a result
        /// is recorded; pieceId must be a valid index into m_ErrorNum.
        /// </summary>
        public int GetInspectResult(int pieceId)
        {
            if ((m_ErrorNum[pieceId] != -1))
            {
                GlobalVar.DebugMsg.Add("InspectResult", "", "GetInspectResult", "pieceId: " + pieceId.ToString()  + "\t result: " + m_ErrorNum[pieceId].ToString());
            }

            return m_ErrorNum[pieceId];
        }
    }
}
