/*
 * Keeps the shared state of the local 3D detector in two separate sets: the public ThreeD_*
 * fields, which other code assigns and reads directly, and private camera settings that only the
 * Set methods change. Nothing copies one set into the other, so a received value takes effect only
 * once it is also passed to its Set method. Only ScanNumber, CameraStartX and Resolution can be
 * read back from the private set.
 */
namespace ObvoRo.Others
{
    /// <summary>
    /// State of the local 3D detector: the ThreeD_* values as last received, the camera settings
    /// applied from them, the table shift per strip, and the run flags.
    /// </summary>
    public class Ut3dDetectorControl
    {
        public int ThreeD_DataView;
        public int ThreeD_ScanNumber;
        public int ThreeD_OverLapPixels;
        public float ThreeD_ViewPitch;
        public float ThreeD_ViewLength;
        public float ThreeD_CameraStartX;
        public float ThreeD_CameraStartY;
        public float ThreeD_CameraZPos;
        public float ThreeD_CameraResolution;

        public string ThreeD_MaterialNo = "";
        public string ThreeD_BatNo = "";
        public string ThreeD_SerialNo = "";
        public string ThreeD_OrderNo = "";

        /// <summary>
        /// Volatile so that a flag written on one thread is seen by reads on other threads without
        /// a lock.
        /// </summary>
        public volatile bool bThreeD_StartEnd;
        public volatile bool AutoRunFlag;

        private int View;
        private int ScanNumber;
        private int OverLapPixels;
        private float ViewPitch;
        private float ViewLength;
        private float CameraStartX;
        private float CameraStartY;
        private float CameraStartZ;
        private float Resolution;
        /// <summary>
        /// Starts as an empty array and is never assigned null, so readers can use Length before
        /// any shift is set.
        /// </summary>
        internal float[] TableShift = new float[0];

        public void SetView(int Value) { View = Value; }
        public void SetScanNumber(int Value) { ScanNumber = Value; }
        public void SetOverLapPixels(int Value) { OverLapPixels = Value; }
        public void SetViewPitch(float Value) { ViewPitch = Value; }
        public void SetViewLength(float Value) { ViewLength = Value; }
        public void SetCameraStartX(float Value) { CameraStartX = Value; }
        public void SetCameraStartY(float Value) { CameraStartY = Value; }
        public void SetCameraStartZ(float Value) { CameraStartZ = Value; }
        public void SetThreeD_Resolution(float Value) { Resolution = Value; }

        public int GetThreeDScanNumber() { return ScanNumber; }
        public float GetThreeDCameraStartX() { return CameraStartX; }
        public float GetThreeD_Resolution() { return Resolution; }

        public void InitialTableShift()
        {
            TableShift = new float[0];
        }

        public void SetTableShift(float[] Shift)
        {
            // Stores a copy, so later changes to the caller's array do not alter the table shift.
            TableShift = (float[])Shift.Clone();
        }

        public void SetAutoRunFlag(bool Flag)
        {
            AutoRunFlag = Flag;
        }

        public string GetThreeD_MaterialNo() { return ThreeD_MaterialNo; }
        public string GetThreeD_BatNo() { return ThreeD_BatNo; }
        public string GetThreeD_serialNo() { return ThreeD_SerialNo; }
        public string GetThreeD_OrderNo() { return ThreeD_OrderNo; }
    }
}
