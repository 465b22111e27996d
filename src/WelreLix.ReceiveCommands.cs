/*
 * Routes one incoming socket packet to a handler chosen by its command byte and by CallBackKind.
 * Kind 1 serves the 3D camera and local link, and kind 0 serves the per-PC inspection link. Most
 * handlers decode the payload with ByteConvert.BytesToStruct or read it as ASCII text, then set
 * per-connection flags, counters or lists in arrays indexed by ID. Inspection results pair
 * connections 0 with 1 and 2 with 3, and each connection keeps its own running piece counter. When
 * a group of replies completes, a SecsCommonEventArgs tagged with a commandID goes to
 * TriggerReciveResultFunction on a new background thread.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using ObvoRo.CommonDefine;
using ObvoRo.MessageCenter;

namespace ObvoRo
{
    public partial class WelreLix
    {
        #region 解析Socket
        /// <summary>
        /// ID is the zero-based connection index, and every log line shows it as ID + 1. The two
        /// CallBackKind blocks are separate ifs, so a call runs at most one switch. Any other kind
        /// value only writes the first log line. An unlisted command byte matches no case and the
        /// packet is dropped with no effect.
        /// </summary>
        private void OnReceiveSocketCommand(int ID, SocketPackageStru RMTInfo, int CallBackKind = 0)
        {
            // The byte becomes a char with the same numeric value, so a label such as '\xA0'
            // matches code 160 and 'F' matches 70.
            char cType = Convert.ToChar(RMTInfo.cType);

            // Every packet of either kind is logged with its numeric command code before dispatch.
            GlobalVar.DebugMsg.Add(LogType.Log, "WelreLix", "OnReceiveSocketCommand", "PPC:" + (ID + 1).ToString() + " Get Socket Type " + (int)cType);

            #region 3DCameraCallback

            #region 3DCameraParamterCallback
            // Kind 1 handles only codes 48, 52, 160, 163, 164 and 166, and the rest are ignored.
            if (CallBackKind == 1)
            {
                switch (cType)
                {
                    case '0':
                        #region SOCKET_DISCONNECT = 48:檢測軟體斷線
                        // The local link is closed only when the disconnect did not start on this
                        // side, which is shown by SelfSendDisconnectLocal. Connection 0 is closed
                        // whatever ID the packet came on.
                        if (!GlobalVar.LocalMessageControl.SelfSendDisconnectLocal)
                        {
                            GlobalVar.LocalMessageControl.CloseConnectLocal(0, false);
                        }
                        break;
                        #endregion
                    case '4': //SOCKET_StartInMaterialOK=52
                        #region 進料檢查取得結果
                        GlobalVar.DebugMsg.Add("InMaterialCheck", "", "OnReceiveSocketCommand", "Get SOCKET_StartInMaterialOK");
                        // The payload is read as an InMaterialDataSocket, which holds a trough
                        // count, a per-trough presence array and a flattened array of sub-region
                        // flags.
                        InMaterialDataSocket data = (InMaterialDataSocket)ByteConvert.BytesToStruct(RMTInfo.pDataBuf, typeof(InMaterialDataSocket));
                        // A count of zero or less records a null result. Both branches still reach
                        // the two flags set at the end of the case.
                        if (data.InMaterialTroughNumber > 0)
                        {
                            string strLogTemp = "";
                            // A fresh list replaces the previous result, so each reply is a full
                            // snapshot and is never merged with an earlier one.
                            _InMaterialDataResult = new List<InMaterialData>();
                            // The loop stops at the smaller of the declared count and the array
                            // length. A count of 5 with a 4-element array gives 4 entries.
                            for (int i = 0; i < data.InMaterialTroughNumber && i < data.MaterialTroughHave.Length; i++)
                            {
                                // The log text restarts for each trough, and each trough writes
                                // one line such as "Trough 2 1  Sub 0 1 1".
                                strLogTemp = "Trough " + i.ToString() + " ";
                                _InMaterialDataResult.Add(new InMaterialData());
                                _InMaterialDataResult[i].HaveMaterial = data.MaterialTroughHave[i];
                                _InMaterialDataResult[i].SubRegionHaveMaterial = new List<bool>();
                                if (_InMaterialDataResult[i].HaveMaterial)
                                {
                                    strLogTemp += ("1 ");
                                }
                                else
                                {
                                    strLogTemp += ("0 ");
                                }
                                strLogTemp += (" Sub ");
                                // The sub loop runs InMaterialTroughSubNumber times for every
                                // trough, even one whose HaveMaterial is false.
                                for (int ii = 0; ii < data.InMaterialTroughSubNumber; ii++)
                                {
                                    // Sub flags are stored row by row, so trough i owns indexes
                                    // i*Sub through i*Sub+Sub-1. With 3 subs, trough 2 reads 6, 7
                                    // and 8. An index outside the array ends that trough's sub
                                    // list early, which leaves it shorter than Sub.
                                    int nIndexTemp = i * data.InMaterialTroughSubNumber + ii;
                                    if (nIndexTemp < 0 || nIndexTemp >= data.MaterialTroughSubHave.Length)
                                    {
                                        break;
                                    }
                                    _InMaterialDataResult[i].SubRegionHaveMaterial.Add(data.MaterialTroughSubHave[nIndexTemp]);
                                    if (data.MaterialTroughSubHave[nIndexTemp])
                                    {
                                        strLogTemp += ("1 ");
                                    }
                                    else
                                    {
                                        strLogTemp += ("0 ");
                                    }
                                }
                                GlobalVar.DebugMsg.Add("InMaterialCheck", "", "OnReceiveSocketCommand", strLogTemp);
                            }

                        }
                        else
                        {
                            GlobalVar.DebugMsg.Add("InMaterialCheck", "", "OnReceiveSocketCommand", "No Data");
                            _InMaterialDataResult = null;
                        }
                        // The two flags are set only after _InMaterialDataResult has been rebuilt
                        // or set to null. In code order, a reader that sees the flags sees the
                        // finished result.
                        _StartInMaterialCheckFlag = true;
                        WaitStartInMaterialRespond = true;
                        break;
                        #endregion
                    case '\xA0'://SOCKET_3dDetectorInfo=160:3D初始化地址，等參數
                        GlobalVar.DebugMsg.Add(LogType.Log3DCamera, "", "", "Receive SOCKET_3dDetectorInfo");
                        // The whole payload is decoded as sParam3DDectotInfo and passed on with
                        // the connection ID.
                        sParam3DDectotInfo sParam3DInfo = (sParam3DDectotInfo)ByteConvert.BytesToStruct(RMTInfo.pDataBuf, typeof(sParam3DDectotInfo));
                        Set3DDetectCameraParameter(ID, sParam3DInfo);
                        break;
                    case '\xA3'://SOCKET_3dDectorCheckStart=163:3D開始啟動檢測
                        GlobalVar.DebugMsg.Add(LogType.Log3DCamera, "", "", "Receive SOCKET_3dDectorCheckStart");
                        SendData Recipe_Data = (SendData)ByteConvert.BytesToStruct(RMTInfo.pDataBuf, typeof(SendData));
                        // Only a dData of exactly 1 sets bThreeD_StartEnd. Every other value, 0
                        // included, clears it.
                        if (Recipe_Data.dData == 1)
                        {
                            GlobalVar.ThreeDDectorControl.bThreeD_StartEnd = true;
                        }
                        else
                        {
                            GlobalVar.ThreeDDectorControl.bThreeD_StartEnd = false;
                        }
                        break;
                    case '\xA4': //SOCKET_RunOnce_3DCamera: 164
                        {
                            GlobalVar.DebugMsg.Add(LogType.RunOnce, "", "", "Receive SOCKET_RunOnce From 3dProgram:" + (ID + 1));
                            // ID % 2 folds the connection into 0 or 1. IDs 0 and 2 both pass 0,
                            // and IDs 1 and 3 both pass 1.
                            m_Delegate3dDetectorRunOnce(ID % 2);
                            break;
                        }
                    case '\xA6': //SOCKET_3dCameraAutoRunOK: 166
                        GlobalVar.DebugMsg.Add(LogType.Log3DCamera, "", "", "Receive SOCKET_3dCameraAutoRunOK");
                        // The auto-run state is set twice, once by direct assignment and once
                        // through SetAutoRunFlag(true).
                        GlobalVar.ThreeDDectorControl.AutoRunFlag = true;
                        GlobalVar.ThreeDDectorControl.SetAutoRunFlag(true);
                        break;
                }
            }
            #endregion 3DCameraParamterCallback

            #endregion 3DCameraCallback

            #region CommuDLLCallback
            // PPCData and chdns are declared before the switch because all cases share one scope.
            // The cases that decode a payload overwrite them.
            if (CallBackKind == 0)
            {
                SendData PPCData = new SendData();
                CheckDefectNumStru chdns = new CheckDefectNumStru();
                switch (cType)
                {

                    case '1': //SOCKET_CONNECT=49
                        GlobalVar.DebugMsg.Add(LogType.Log, "", "", "Receive SOCKET_CONNECT From PPC:" + (ID + 1));
                        // The connect and disconnect flags are stored per ID, so ID must be a
                        // valid index into _SocketConnect.
                        _SocketConnect[ID] = true;
                        break;
                    case '0': //SOCKET_DISCONNECT=48
                        GlobalVar.DebugMsg.Add(LogType.Log, "", "", "Receive SOCKET_DISCONNECT From PPC:" + (ID + 1));
                        _SocketConnect[ID] = false;
                        // This mirrors the local case. The connection is closed only when this
                        // side did not send the disconnect, and here the packet's own ID is
                        // closed.
                        if (!GlobalVar.MessageControl.SelfSendDisconnect)
                        {
                            GlobalVar.MessageControl.CloseConnect(ID, false);
                        }
                        break;
                    case 'C': //SOCKET_SendParam=67
                        GlobalVar.DebugMsg.Add(LogType.Log, "", "", "Receive SOCKET_SendParam From PPC:" + (ID + 1));
                        // The raw buffer goes to SetParameter without decoding, so that method
                        // owns the payload layout.
                        SetParameter(ID, RMTInfo.pDataBuf);
                        break;

                    case 'l': //SOCKET_SendVSFileOK=108
                        GlobalVar.DebugMsg.Add(LogType.Log, "", "", "Receive SOCKET_SendVSFileOK From PPC:" + (ID + 1));
                        // This connection's acknowledgement is recorded first, then
                        // CheckSendVSFileAllRespond judges the whole set. The flag is not reset
                        // here, so each further acknowledgement that finds every flag still set
                        // raises event 20 again.
                        _SendVSFileStatic[ID] = true;
                        bool AllSendVSFileOK = CheckSendVSFileAllRespond();
                        if (AllSendVSFileOK) //單一PC兩個Port檢查
                        {
                            SecsCommonEventArgs Arg = new SecsCommonEventArgs();
                            Arg.commandID = 20; //SOCKET_SendVSFileOK=20
                            object[] Objs2 = new object[1];
                            Objs2[0] = Arg;
                            // The event runs on its own background thread, so this receive
                            // callback returns without waiting. IsBackground lets the process exit
                            // while the thread is still running. The arguments travel as a
                            // one-element object array.
                            Thread ResulttingThrd = new Thread(new ParameterizedThreadStart(TriggerReciveResultFunction));
                            ResulttingThrd.IsBackground = true;
                            ResulttingThrd.Name = "SecsEventReciveResultThread";
                            ResulttingThrd.Start(Objs2);
                        }
                        break;
                    case 'a': //SOCKET_SendSmallImageUnsuccessfully=97
                        GlobalVar.DebugMsg.Add(LogType.Log, "", "", "Receive SOCKET_SendSmallImageUnsuccessfully From PPC:" + (ID + 1));
                        // Nothing follows the switch, so this return ends the call just as a break
                        // would. The packet is only logged.
                        return;

                    case 'E': //SOCKET_RunOnce=69
                        {
                            GlobalVar.DebugMsg.Add(LogType.Log, "", "", "Receive SOCKET_RunOnce From PPC:" + (ID + 1));
                            // bNoCountBuffer is set before the run-once delegate is called. The
                            // delegate receives the same ID % 2 folding as the 3D run-once case.
                            bNoCountBuffer = true;
                            m_DelegateRunOnce(ID % 2);
                            break;
                        }
                    case 'd':
                        {
                            // The auto-run acknowledgement only sets this connection's flag and
                            // raises no event.
                            _AutoRunOKFlag[ID] = true;
                            GlobalVar.DebugMsg.Add(LogType.Log, "", "", "Receive SOCKET_AutoRunOK From PPC:" + (ID + 1));
                            break;
                        }
                    case 'i':
                        {
                            _LoadFileOKFlag[ID] = true;
                            GlobalVar.DebugMsg.Add(LogType.Log, "", "", "Receive SOCKET_LoadFileOK From PPC:" + (ID + 1));
                            // bRecordSetLoadFileSocket gates the completion event and is cleared
                            // when the event fires. After that, further LoadFileOK packets only
                            // set their own flag until the gate is set again.
                            if (bRecordSetLoadFileSocket)
                            {
                                bool AllLoadFileOk = CheckLoadFileOKFlagAllRespond();
                                if (AllLoadFileOk) //單一PC兩個Port檢查
                                {
                                    bRecordSetLoadFileSocket = false;
                                    SecsCommonEventArgs Arg = new SecsCommonEventArgs();
                                    // Event 10 means every connection has reported load-file OK.
                                    // It carries no piece or result data.
                                    Arg.commandID = 10;
                                    object[] Objs2 = new object[1];
                                    Objs2[0] = Arg;
                                    Thread ResulttingThrd2 = new Thread(new ParameterizedThreadStart(TriggerReciveResultFunction));
                                    ResulttingThrd2.IsBackground = true;
                                    ResulttingThrd2.Name = "SecsEventReciveResultThread";
                                    ResulttingThrd2.Start(Objs2);
                                }
                            }
                            break;
                        }
                    case 'h':
                        {
                            _SaveFileOKFlag[ID] = true;
                            GlobalVar.DebugMsg.Add(LogType.Log, "", "", "Receive SOCKET_SaveFileOK From PPC:" + (ID + 1));
                            // The save flow matches the load flow. A gate limits event 12 to one
                            // firing per armed request.
                            if (bRecordSetSaveFileSocket)
                            {
                                bool AllSaveFileOk = CheckSaveFileOKFlagAllRespond();
                                if (AllSaveFileOk) //單一PC兩個Port檢查
                                {
                                    bRecordSetSaveFileSocket = false;
                                    SecsCommonEventArgs Arg = new SecsCommonEventArgs();
                                    Arg.commandID = 12;
                                    object[] Objs2 = new object[1];
                                    Objs2[0] = Arg;
                                    Thread ResulttingThrd2 = new Thread(new ParameterizedThreadStart(TriggerReciveResultFunction));
                                    ResulttingThrd2.IsBackground = true;
                                    ResulttingThrd2.Name = "SecsEventReciveResultThread";
                                    ResulttingThrd2.Start(Objs2);
                                }
                            }

                            break;
                        }
                    case 'j':
                        {
                            // Delete and start-live acknowledgements only set per-ID flags, and
                            // neither raises an event.
                            _DeleteFileOKFlag[ID] = true;
                            GlobalVar.DebugMsg.Add(LogType.Log, "", "", "Receive SOCKET_DeleteFileOK From PPC:" + (ID + 1));
                            break;
                        }
                    case '\x83': //SOCKET_StartLiveOK=131
                        {
                            _StartLiveOKFlag[ID] = true;
                            GlobalVar.DebugMsg.Add(LogType.Log, "", "", "Receive SOCKET_StartLiveOK From PPC:" + (ID + 1));
                            break;
                        }
                    case '9': //SOCKET_AOI_COMMAND=57
                        {
                            GlobalVar.DebugMsg.Add(LogType.Log, "", "", "Receive SOCKET_AOI_COMMAND From PPC:" + (ID + 1));
                            PPCData = (SendData)ByteConvert.BytesToStruct(RMTInfo.pDataBuf, typeof(SendData));
                            // Only a cDoJob of 6 lowers this connection's image-buffer count by
                            // one. Other values are only logged. There is no floor, so extra
                            // replies can drive the count below zero.
                            if (PPCData.cDoJob == 6)
                            {
                                _iPPCImageBuffer[ID]--;
                                GlobalVar.DebugMsg.Add(LogType.Log, "", "", "PPC:" + (ID + 1).ToString() + "\tBuff-- Num:" + _iPPCImageBuffer[ID].ToString());
                            }
                            break;
                        }
                    case 'F': //SOCKET_InspectResult=70
                        // The result code sits at payload byte 6. It is stored in the reporting
                        // connection's row at that connection's current piece counter. Any ID
                        // other than 0, 1 or 2 is handled as connection 3 when the code is stored.
                        if (ID == 0)
                        {
                            GlobalVar.DebugMsg.Add("InspectResult", "", "", "Get SOCKET_InspectResult PPC:" + (ID + 1).ToString() + "\t pieceId: " + iPPC1Times.ToString() + " result: " + RMTInfo.pDataBuf[6]);
                            m_ErrorResult[0, iPPC1Times] = true;
                            m_ErrorPPCNum[0, iPPC1Times] = RMTInfo.pDataBuf[6];
                        }
                        else if (ID == 1)
                        {
                            GlobalVar.DebugMsg.Add("InspectResult", "", "", "Get SOCKET_InspectResult PPC:" + (ID + 1).ToString() + "\t pieceId: " + iPPC2Times.ToString() + " result: " + RMTInfo.pDataBuf[6]);
                            m_ErrorResult[1, iPPC2Times] = true;
                            m_ErrorPPCNum[1, iPPC2Times] = RMTInfo.pDataBuf[6];
                        }
                        else if (ID == 2)
                        {
                            GlobalVar.DebugMsg.Add("InspectResult", "", "", "Get SOCKET_InspectResult PPC:" + (ID + 1).ToString() + "\t pieceId: " + iPPC3Times.ToString() + " result: " + RMTInfo.pDataBuf[6]);
                            m_ErrorResult[2, iPPC3Times] = true;
                            m_ErrorPPCNum[2, iPPC3Times] = RMTInfo.pDataBuf[6];
                        }
                        else
                        {
                            GlobalVar.DebugMsg.Add("InspectResult", "", "", "Get SOCKET_InspectResult PPC:" + (ID + 1).ToString() + "\t pieceId: " + iPPC4Times.ToString() + " result: " + RMTInfo.pDataBuf[6]);
                            m_ErrorResult[3, iPPC4Times] = true;
                            m_ErrorPPCNum[3, iPPC4Times] = RMTInfo.pDataBuf[6];
                        }
                        // A piece is complete when both rows of the pair (0 and 1, or 2 and 3)
                        // hold a result at the reporter's counter. For example, ID 0 reports piece
                        // 5 and finds nothing yet in row 1. When ID 1 later reports with its
                        // counter at 5, both are set, nTotalInspDone rises and the piece is
                        // graded. Only the second reporter of a pair grades, and this relies on
                        // the two counters staying in step.
                        bool AllHaveResult = false;
                        if (ID == 0)
                        {
                            if (m_ErrorResult[0, iPPC1Times] && m_ErrorResult[1, iPPC1Times])
                            {
                                nTotalInspDone++;
                                AllHaveResult = true;
                            }
                        }
                        else if (ID == 1)
                        {
                            if (m_ErrorResult[0, iPPC2Times] && m_ErrorResult[1, iPPC2Times])
                            {
                                nTotalInspDone++;
                                AllHaveResult = true;
                            }
                        }
                        else if (ID == 2)
                        {
                            if (m_ErrorResult[2, iPPC3Times] && m_ErrorResult[3, iPPC3Times])
                            {
                                nTotalInspDone++;
                                AllHaveResult = true;
                            }
                        }
                        else
                        {
                            if (m_ErrorResult[2, iPPC4Times] && m_ErrorResult[3, iPPC4Times])
                            {
                                nTotalInspDone++;
                                AllHaveResult = true;
                            }
                        }
                        #region ResultCount

                        // Grading takes the pair's two codes. If either is 128 the grade is 2,
                        // logged as NF. Otherwise, if either is 32 the grade is 1, logged as NG.
                        // Anything else is 0, logged as OK. The 128 test runs first, so 128 on one
                        // side and 32 on the other gives 2. The grade is stored at
                        // CalculateTotalPieceIndex(ID, counter).
                        if (AllHaveResult && ID == 0)
                        {
                            if (m_ErrorPPCNum[0, iPPC1Times] == 128 || m_ErrorPPCNum[1, iPPC1Times] == 128)
                            {
                                m_ErrorNum[CalculateTotalPieceIndex(ID, iPPC1Times)] = 2;
                                GlobalVar.DebugMsg.Add("InspectResult", "", "", "PPC:" + (ID + 1).ToString() + "\t pieceId: " + iPPC1Times.ToString() + " Front+Back pieceId/Result: " + CalculateTotalPieceIndex(ID, iPPC1Times) + "/NF");
                            }
                            else if (m_ErrorPPCNum[0, iPPC1Times] == 32 || m_ErrorPPCNum[1, iPPC1Times] == 32)
                            {
                                m_ErrorNum[CalculateTotalPieceIndex(ID, iPPC1Times)] = 1;
                                GlobalVar.DebugMsg.Add("InspectResult", "", "", "PPC:" + (ID + 1).ToString() + "\t pieceId: " + iPPC1Times.ToString() + " Front+Back pieceId/Result: " + CalculateTotalPieceIndex(ID, iPPC1Times) + "/NG");

                            }
                            else
                            {
                                m_ErrorNum[CalculateTotalPieceIndex(ID, iPPC1Times)] = 0;
                                GlobalVar.DebugMsg.Add("InspectResult", "", "", "PPC:" + (ID + 1).ToString() + "\t pieceId: " + iPPC1Times.ToString() + " Front+Back pieceId/Result: " + CalculateTotalPieceIndex(ID, iPPC1Times) + "/OK");
                            }
                        }
                        else if (AllHaveResult && ID == 1)
                        {
                            // This is the same grading for the second reporter of pair 0/1, read
                            // at ID 1's counter.
                            if (m_ErrorPPCNum[0, iPPC2Times] == 128 || m_ErrorPPCNum[1, iPPC2Times] == 128)
                            {
                                m_ErrorNum[CalculateTotalPieceIndex(ID, iPPC2Times)] = 2;
                                GlobalVar.DebugMsg.Add("InspectResult", "", "", "PPC:" + (ID + 1).ToString() + "\t pieceId: " + iPPC2Times.ToString() + " Front+Back pieceId/Result: " + CalculateTotalPieceIndex(ID, iPPC2Times) + "/NF");
                            }
                            else if (m_ErrorPPCNum[0, iPPC2Times] == 32 || m_ErrorPPCNum[1, iPPC2Times] == 32)
                            {
                                m_ErrorNum[CalculateTotalPieceIndex(ID, iPPC2Times)] = 1;
                                GlobalVar.DebugMsg.Add("InspectResult", "", "", "PPC:" + (ID + 1).ToString() + "\t pieceId: " + iPPC2Times.ToString() + " Front+Back pieceId/Result: " + CalculateTotalPieceIndex(ID, iPPC2Times) + "/NG");

                            }
                            else
                            {
                                m_ErrorNum[CalculateTotalPieceIndex(ID, iPPC2Times)] = 0;
                                GlobalVar.DebugMsg.Add("InspectResult", "", "", "PPC:" + (ID + 1).ToString() + "\t pieceId: " + iPPC2Times.ToString() + " Front+Back pieceId/Result: " + CalculateTotalPieceIndex(ID, iPPC2Times) + "/OK");

                            }

                        }
                        else if (AllHaveResult && ID == 2)
                        {
                            // Connections 2 and 3 form the second pair, so these reads use rows 2
                            // and 3 instead of 0 and 1.
                            if (m_ErrorPPCNum[2, iPPC3Times] == 128 || m_ErrorPPCNum[3, iPPC3Times] == 128)
                            {
                                m_ErrorNum[CalculateTotalPieceIndex(ID, iPPC3Times)] = 2;
                                GlobalVar.DebugMsg.Add("InspectResult", "", "", "PPC:" + (ID + 1).ToString() + "\t pieceId: " + iPPC3Times.ToString() + " Front+Back pieceId/Result: " + CalculateTotalPieceIndex(ID, iPPC3Times) + "/NF");
                            }
                            else if (m_ErrorPPCNum[2, iPPC3Times] == 32 || m_ErrorPPCNum[3, iPPC3Times] == 32)
                            {
                                m_ErrorNum[CalculateTotalPieceIndex(ID, iPPC3Times)] = 1;
                                GlobalVar.DebugMsg.Add("InspectResult", "", "", "PPC:" + (ID + 1).ToString() + "\t pieceId: " + iPPC3Times.ToString() + " Front+Back pieceId/Result: " + CalculateTotalPieceIndex(ID, iPPC3Times) + "/NG");

                            }
                            else
                            {
                                m_ErrorNum[CalculateTotalPieceIndex(ID, iPPC3Times)] = 0;
                                GlobalVar.DebugMsg.Add("InspectResult", "", "", "PPC:" + (ID + 1).ToString() + "\t pieceId: " + iPPC3Times.ToString() + " Front+Back pieceId/Result: " + CalculateTotalPieceIndex(ID, iPPC3Times) + "/OK");

                            }

                        }
                        else if (AllHaveResult && ID == 3)
                        {
                            // This branch tests ID == 3 explicitly, while the storing and pairing
                            // code above treats every other ID as 3 through its else branches.
                            if (m_ErrorPPCNum[2, iPPC4Times] == 128 || m_ErrorPPCNum[3, iPPC4Times] == 128)
                            {
                                m_ErrorNum[CalculateTotalPieceIndex(ID, iPPC4Times)] = 2;
                                GlobalVar.DebugMsg.Add("InspectResult", "", "", "PPC:" + (ID + 1).ToString() + "\t pieceId: " + iPPC4Times.ToString() + " Front+Back pieceId/Result: " + CalculateTotalPieceIndex(ID, iPPC4Times) + "/NF");
                            }
                            else if (m_ErrorPPCNum[2, iPPC4Times] == 32 || m_ErrorPPCNum[3, iPPC4Times] == 32)
                            {
                                m_ErrorNum[CalculateTotalPieceIndex(ID, iPPC4Times)] = 1;
                                GlobalVar.DebugMsg.Add("InspectResult", "", "", "PPC:" + (ID + 1).ToString() + "\t pieceId: " + iPPC4Times.ToString() + " Front+Back pieceId/Result: " + CalculateTotalPieceIndex(ID, iPPC4Times) + "/NG");

                            }
                            else
                            {
                                m_ErrorNum[CalculateTotalPieceIndex(ID, iPPC4Times)] = 0;
                                GlobalVar.DebugMsg.Add("InspectResult", "", "", "PPC:" + (ID + 1).ToString() + "\t pieceId: " + iPPC4Times.ToString() + " Front+Back pieceId/Result: " + CalculateTotalPieceIndex(ID, iPPC4Times) + "/OK");
                            }
                        }
                        #endregion ResultCount
                        // A finished piece is reported as event 1. indexTemp is the reporter's
                        // current counter, which has not yet been advanced, so it names the piece
                        // just graded.
                        if (AllHaveResult)
                        {
                            int iTotalIndex = 0;
                            int indexTemp = 0;
                            if (ID == 0)
                                indexTemp = iPPC1Times;
                            else if (ID == 1)
                                indexTemp = iPPC2Times;
                            else if (ID == 2)
                                indexTemp = iPPC3Times;
                            else
                                indexTemp = iPPC4Times;

                            iTotalIndex = CalculateTotalPieceIndex(ID, indexTemp);
                            // The reported id drops by one when CalculateTotalPieceIndexFormZero
                            // is false, so a computed index of 7 is sent as 6.
                            if (!CalculateTotalPieceIndexFormZero)
                                iTotalIndex--;

                            SecsCommonEventArgs Arg = new SecsCommonEventArgs();
                            Arg.commandID = 1; //Result
                            Arg.TotalPieceId = iTotalIndex;
                            // The grade is read back at the index before the decrement, which is
                            // the same slot where the ResultCount block stored it.
                            Arg.ErrorNumResult = m_ErrorNum[CalculateTotalPieceIndex(ID, indexTemp)];
                            object[] Objs2 = new object[1];
                            Objs2[0] = Arg;
                            Thread ResulttingThrd = new Thread(new ParameterizedThreadStart(TriggerReciveResultFunction));
                            ResulttingThrd.IsBackground = true;
                            ResulttingThrd.Name = "SecsEventReciveResultThread";
                            ResulttingThrd.Start(Objs2);
                        }
                        // The reporter's counter advances whether or not the piece completed, so
                        // its next result goes into the next slot.
                        if (ID == 0)
                        {
                            iPPC1Times++;
                        }
                        else if (ID == 1)
                        {
                            iPPC2Times++;
                        }
                        else if (ID == 2)
                        {
                            iPPC3Times++;
                        }
                        else
                        {
                            iPPC4Times++;
                        }
                        break;
                    case '\x96': //get 2D code :150

                        // Every 2D-code packet appends exactly one entry to TwoDCodeRecoed[ID],
                        // whether the read succeeds or fails. The list therefore keeps one entry
                        // per packet received.
                        string get2D = "";
                        try
                        {
                            get2D = MyString.FromASCIIByteArray(RMTInfo.pDataBuf);
                            // Substring throws ArgumentOutOfRangeException when nLen is negative
                            // or longer than the decoded text. The catch below turns that case
                            // into the "65535" entry too.
                            get2D = get2D.Substring(0, RMTInfo.nLen);
                            int nMaxLen = get2D.IndexOf('\0');
                            // The string is cut at the first NUL, so a payload that starts with
                            // one is empty and recorded as no read.
                            if (nMaxLen >= 0)
                            {
                                get2D = get2D.Substring(0, nMaxLen);
                            }
                            GlobalVar.DebugMsg.Add(LogType.Log, "", "", "PPC:" + (ID + 1).ToString() + " Get2D: " + get2D);
                            if (String.IsNullOrEmpty(get2D))//nothing get from 2D code
                            {
                                // An empty read is stored as the literal text "65535" and never as
                                // an empty string.
                                get2D = "65535";
                            }
                        }
                        catch (Exception err)
                        {
                            // Any exception while decoding is logged with its message, and the
                            // packet is recorded as "65535".
                            GlobalVar.DebugMsg.Add(LogType.Log, "", "", "PPC:" + (ID + 1).ToString() + " Get2D Error" + err.Message);
                            get2D = "65535";
                        }
                        TwoDCodeRecoed[ID].Add(get2D);
                        break;
                    case '\x97': //2D code num :151
                        // The 2D code count packet only sets this connection's flag. Its payload
                        // is not read.
                        _TwoDCodeNumFlag[ID] = true;
                        break;
                    case 'X': //SOCKET_IMG_0_One_Defect_DATA_INFOR=88
                        // The payload is decoded as CheckDefectNumStru, and only its defectcount
                        // field is used.
                        chdns = (CheckDefectNumStru)ByteConvert.BytesToStruct(RMTInfo.pDataBuf, typeof(CheckDefectNumStru));
                        GlobalVar.DebugMsg.Add(LogType.Log, "", "", "PPC:" + (ID + 1).ToString() + "\tDefectNum:" + chdns.defectcount.ToString());
                        // Only IDs 0 to 3 append to a per-port list. Any other ID skips the lists
                        // but still adds to both totals below, which indexes PortDefectNum by that
                        // ID.
                        if (ID == 0)
                        {
                            DefectNumPort1.Add(chdns.defectcount);
                        }
                        else if (ID == 1)
                        {
                            DefectNumPort2.Add(chdns.defectcount);
                        }
                        else if (ID == 2)
                        {
                            DefectNumPort3.Add(chdns.defectcount);
                        }
                        else if (ID == 3)
                        {
                            DefectNumPort4.Add(chdns.defectcount);
                        }
                        // The count is added to the running total for all ports and to this port's
                        // total, and then the port's defect flag is set.
                        iSumDefectNum = iSumDefectNum + chdns.defectcount;
                        PortDefectNum[ID] = PortDefectNum[ID] + chdns.defectcount;
                        _CheckDFNFlag[ID] = true;
                        break;
                    case '\xC8'://SOCKET_LoadLearnFilePercent=200
                        GlobalVar.DebugMsg.Add(LogType.Log, "", "", "Receive SOCKET_LoadLearnFilePercent From PPC:" + (ID + 1));
                        PPCData = (SendData)ByteConvert.BytesToStruct(RMTInfo.pDataBuf, typeof(SendData));
                        // dData holds the progress value for this connection. While the load gate
                        // is still armed, every progress packet raises event 11, so the number of
                        // events follows the number of packets received.
                        _LoadLearnFilePercent[ID] = PPCData.dData;
                        GlobalVar.DebugMsg.Add(LogType.LogPPCSocket, "", "", "Load Receive Percent: " + _LoadLearnFilePercent[ID].ToString());
                        if (bRecordSetLoadFileSocket)
                        {
                            SecsCommonEventArgs Arg = new SecsCommonEventArgs();
                            Arg.commandID = 11;
                            object[] Objs2 = new object[1];
                            Objs2[0] = Arg;
                            Thread ResulttingThrd2 = new Thread(new ParameterizedThreadStart(TriggerReciveResultFunction));
                            ResulttingThrd2.IsBackground = true;
                            ResulttingThrd2.Name = "SecsEventReciveResultThread";
                            ResulttingThrd2.Start(Objs2);
                        }
                        break;
                    case '\xC9'://SOCKET_SaveLearnFilePercent=201
                        GlobalVar.DebugMsg.Add(LogType.Log, "", "", "Receive SOCKET_SaveLearnFilePercent From PPC:" + (ID + 1));
                        PPCData = (SendData)ByteConvert.BytesToStruct(RMTInfo.pDataBuf, typeof(SendData));
                        // Save progress follows the load pattern, with event 13 raised for each
                        // packet while the save gate is armed.
                        _SaveLearnFilePercent[ID] = PPCData.dData;
                        GlobalVar.DebugMsg.Add(LogType.LogPPCSocket, "", "", "Save Receive Percent: " + _SaveLearnFilePercent[ID].ToString());
                        if (bRecordSetSaveFileSocket)
                        {
                            SecsCommonEventArgs Arg = new SecsCommonEventArgs();
                            Arg.commandID = 13;
                            object[] Objs2 = new object[1];
                            Objs2[0] = Arg;
                            Thread ResulttingThrd2 = new Thread(new ParameterizedThreadStart(TriggerReciveResultFunction));
                            ResulttingThrd2.IsBackground = true;
                            ResulttingThrd2.Name = "SecsEventReciveResultThread";
                            ResulttingThrd2.Start(Objs2);
                        }
                        break;
                    case '\xCA'://SOCKET_CommuDllExpand: 202
                        #region SOCKET_CommuDllExpand
                        // This payload is comma-separated text. It is cut to nLen only when nLen
                        // is at least 0 and shorter than the text. Otherwise the whole decoded
                        // string is kept, and it is not cut at a NUL.
                        string Data = MyString.FromASCIIByteArray(RMTInfo.pDataBuf);
                        if (RMTInfo.nLen >= 0 && RMTInfo.nLen < Data.Length)
                        {
                            Data = Data.Substring(0, RMTInfo.nLen);
                        }
                        string[] DataArray = Data.Split(new Char[] { ',' });
                        if (DataArray == null) break;
                        if (DataArray.Length == 0) break; ;
                        GlobalVar.DebugMsg.Add("", "", "SOCKET_CommuDllExpand", "ID:" + ID.ToString() + " " + Data);
                        // The first field names the sub-command. Unknown names match no case and
                        // are ignored.
                        switch (DataArray[0])
                        {
                            case "AskSendRecipeXmlToCpcOK":
                                // Only connection 0 sets the top recipe response and only
                                // connection 1 sets the back one. Other IDs change nothing.
                                if (ID == 0)
                                {
                                    AskTopRecipeXmlRespond = true;
                                }
                                else if (ID == 1)
                                {
                                    AskBackRecipeXmlRespond = true;
                                }
                                break;
                            case "SendDataGL":
                                #region DataGL
                                try
                                {
                                    // Fields 1 to 4 become the in-range group and fields 5 to 8
                                    // the out-of-range group, so a message needs at least 9
                                    // fields.
                                    List<string> InGL = new List<string>();
                                    for (int i = 1; i < 5; i++)
                                    {
                                        InGL.Add(DataArray[i]);
                                    }

                                    List<string> InGLOutRange = new List<string>();
                                    for (int i = 5; i < 9; i++)
                                    {
                                        InGLOutRange.Add(DataArray[i]);
                                    }
                                    // Both lists are appended only after both have been built. A
                                    // short message therefore throws before either Add, and the
                                    // empty catch drops it while DataGL[ID] and DataGLOutRange[ID]
                                    // keep the same length.
                                    DataGL[ID].Add(InGL);
                                    DataGLOutRange[ID].Add(InGLOutRange);
                                }
                                catch (Exception)
                                {
                                }
                                #endregion DataGL
                                break;
                            case "AligmentNotFind":
                                #region 20181012_NotFindFiducialMark
                                // An alignment failure raises event 100 with no piece data, again
                                // on its own background thread.
                                SecsCommonEventArgs Arg2 = new SecsCommonEventArgs();
                                Arg2.commandID = 100;
                                object[] Objs3 = new object[1];
                                Objs3[0] = Arg2;
                                Thread ResulttingThrd3 = new Thread(new ParameterizedThreadStart(TriggerReciveResultFunction));
                                ResulttingThrd3.IsBackground = true;
                                ResulttingThrd3.Name = "SecsEventReciveResultThread";
                                ResulttingThrd3.Start(Objs3);
                                #endregion 20181012_NotFindFiducialMark
                                break;
                        }
                        #endregion SOCKET_CommuDllExpand
                        break;
                }
            }
            #endregion CommuDLLCallback
        }
        #endregion
    }
}
