/*
 * Holds one FlowData record whose per-PPC arrays are sized by the count passed to the constructor.
 * The other values are plain properties with fixed starting values.
 */
namespace ObvoRo.Others
{
    public class UtFlowControl
    {
        /// <summary>
        /// Internal, so only code in this assembly reads or fills the flow values.
        /// </summary>
        internal FlowData Data;
        private int PpcMaxNumber = 4;
        public UtFlowControl(int PpcMaxNumber = 4)
        {
            // A count of zero or less becomes 1 (for example, -3 gives 1), so the arrays in Data
            // have at least one element.
            if (PpcMaxNumber <= 0)
            {
                PpcMaxNumber = 1;
            }
            this.PpcMaxNumber = PpcMaxNumber;
            Data = new FlowData(PpcMaxNumber);
        }

        internal class FlowData
        {
            public string User_Input_PartNumber { get; set; }
            public string User_Input_LotNumber { get; set; }
            public string User_Input_SerialNumber { get; set; }
            public int User_Input_FrontBack { get; set; }

            public int PPC_Connect_Max { get; set; }


            public int Port1_ScanNumber { get; set; }
            public float Port1_Table_Start { get; set; }
            public float Port1_Table_End { get; set; }
            public float[] Port1_Table_Start_Array { get; set; }
            public float[] Port1_Table_End_Array { get; set; }
            public float[] Port1_CCD_Shift { get; set; }
            public float Port1_Z { get; set; }
            public int Port1_iPPC { get; set; }
            public int Port1_iStation { get; set; }

            public int Port2_ScanNumber { get; set; }
            public float Port2_Table_Start { get; set; }
            public float Port2_Table_End { get; set; }
            public float[] Port2_Table_Start_Array { get; set; }
            public float[] Port2_Table_End_Array { get; set; }
            public float[] Port2_CCD_Shift { get; set; }
            public float Port2_Z { get; set; }

            public int Port2_iPPC { get; set; }
            public int Port2_iStation { get; set; }
            public FlowData(int MaxNumber)
            {
                // PPC_Connect_Max records the same count used to size the six arrays below.
                PPC_Connect_Max = MaxNumber;

                // Both ports start with a scan number of 2 and zero table and Z values.
                Port1_ScanNumber = 2;
                Port1_Table_Start = 0.0f;
                Port1_Table_End = 0.0f;
                // Each array has one element per PPC, all starting at 0.0f.
                Port1_Table_Start_Array = new float[MaxNumber];
                Port1_Table_End_Array = new float[MaxNumber];
                Port1_CCD_Shift = new float[MaxNumber];
                Port1_Z = 0.0f;
                // Port 1 defaults to PPC index 0 and Port 2 to index 1, both at station 0.
                Port1_iPPC = 0;
                Port1_iStation = 0;

                Port2_ScanNumber = 2;
                Port2_Table_Start = 0.0f;
                Port2_Table_End = 0.0f;
                Port2_Table_Start_Array = new float[MaxNumber];
                Port2_Table_End_Array = new float[MaxNumber];
                Port2_CCD_Shift = new float[MaxNumber];
                Port2_Z = 0.0f;
                Port2_iPPC = 1;
                Port2_iStation = 0;
            }
        }
    }
}
