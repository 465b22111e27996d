/*
 * Records labelled time stamps and reports the elapsed milliseconds between them. SetTime appends
 * DateTime.Now and its label to two parallel lists at the same index. The span and text methods
 * look stamps up by index or by label and subtract them, and the list methods walk consecutive
 * pairs. Clear empties both lists so a new series can start.
 */
using System;
using System.Collections.Generic;

namespace ObvoRo.CommonDefine
{
    public class TimerObject
    {
        /// <summary>
        /// RecordTime and RecordTimeKeyName stay the same length; index i in each belongs to the
        /// same SetTime call.
        /// </summary>
        private List<DateTime> RecordTime = new List<DateTime>();
        private List<string> RecordTimeKeyName = new List<string>();
        /// <summary>
        /// 建構式
        /// </summary>
        /// <param name="ListCapacity">可容納執行筆數</param>
        public TimerObject(int ListCapacity = 20)
        {
            // Capacity only pre-allocates; more than ListCapacity stamps still fit because the
            // lists grow.
            RecordTime.Capacity = ListCapacity;
            RecordTimeKeyName.Capacity = ListCapacity;
        }
        public void Clear()
        {
            RecordTime.Clear();
            RecordTimeKeyName.Clear();
        }
        /// <summary>
        /// 紀錄時間
        /// </summary>
        /// <param name="Label">區段標籤</param>
        public void SetTime(string Label = "")
        {
            RecordTime.Add(DateTime.Now);
            // Labels may repeat or be empty; lookups by label then resolve to the first matching
            // stamp.
            RecordTimeKeyName.Add(Label);
        }
        /// <summary>
        /// 取得Key值Index
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public int GetTimeIndex(string Key)
        {

            // With labels "a","b","a", Key "a" gives 0 and Key "c" gives -1.
            for (int I = 0; I < RecordTimeKeyName.Count; I++)
            {
                if (RecordTimeKeyName[I] == Key)
                    return I;
            }
            return -1;
        }
        /// <summary>
        /// 以Index取得時間差
        /// </summary>
        /// <param name="Start"></param>
        /// <param name="End"></param>
        /// <returns></returns>
        public TimeSpan GetTimeSpan(int Start, int End)
        {
            TimeSpan time = new TimeSpan();
            // A negative index yields a zero TimeSpan, and an index at or past the count throws
            // ArgumentOutOfRangeException from the list. Swapping Start and End gives a negative
            // span.
            if (Start >= 0 && End >= 0)
            {
                time = RecordTime[End] - RecordTime[Start];
            }
            return time;
        }
        /// <summary>
        /// 以Key值取得時間差
        /// </summary>
        /// <param name="Start"></param>
        /// <param name="End"></param>
        /// <returns></returns>
        public TimeSpan GetTimeSpan(string Start, string End)
        {
            TimeSpan time = new TimeSpan();
            int Istart = GetTimeIndex(Start);
            int Iend = GetTimeIndex(End);
            // If either label is absent the result is a zero span rather than an error.
            if (Istart >= 0 && Iend >= 0)
            {
                time = RecordTime[Iend] - RecordTime[Istart];
            }
            return time;
        }
        /// <summary>
        /// 轉換文字字串
        /// </summary>
        /// <param name="timeSpan"></param>
        /// <returns></returns>
        public string TimeSpanToShowText(TimeSpan timeSpan)
        {
            // A span of 1.5 ms shows as "花費時間\t1.5 ms"; TotalMilliseconds keeps the fraction.
            return "花費時間\t" + timeSpan.TotalMilliseconds.ToString() + " ms";
        }
        /// <summary>
        /// 取得時間文字顯示
        /// </summary>
        /// <param name="Start"></param>
        /// <param name="End"></param>
        /// <returns></returns>
        public string GetTimeToShowText(string Start, string End)
        {
            TimeSpan time = new TimeSpan();
            int Istart = GetTimeIndex(Start);
            int Iend = GetTimeIndex(End);
            if (Istart >= 0 && Iend >= 0)
            {
                time = RecordTime[Iend] - RecordTime[Istart];
            }
            // The output names the requested labels even when one was not found and the span is
            // zero.
            return TimeSpanToShowText(time) + "\t" + Start + " " + End;
        }
        /// <summary>
        /// 取得時間文字顯示
        /// </summary>
        /// <param name="Start"></param>
        /// <param name="End"></param>
        /// <returns></returns>
        public string GetTimeToShowText(int Start, int End)
        {
            TimeSpan time = new TimeSpan();
            if (Start >= 0 && End >= 0)
            {
                time = RecordTime[End] - RecordTime[Start];
            }
            // The labels come from the stamps at the given indices, so the line pairs the span
            // with the labels recorded at Start and End.
            return TimeSpanToShowText(time) + "\t" + RecordTimeKeyName[Start] + " " + RecordTimeKeyName[End];
        }
        /// <summary>
        /// 取得所有時間列表
        /// </summary>
        /// <returns></returns>
        public List<string> GetAllTimeToShowText()
        {
            List<string> TimeTextList = new List<string>();
            // Starting at 1 pairs each stamp with the previous one. Three stamps give two lines,
            // (0,1) and (1,2); fewer than two stamps give an empty list.
            for (int I = 1; I < RecordTime.Count; I++)
            {
                TimeTextList.Add(GetTimeToShowText(I - 1, I));
            }
            return TimeTextList;
        }

        /// <summary>
        /// 輸出所有時間
        /// </summary>
        /// <returns></returns>
        public List<string> GetAllTimeToShowTextConsole()
        {
            List<string> TimeTextList = new List<string>();
            for (int I = 1; I < RecordTime.Count; I++)
            {
                TimeTextList.Add(GetTimeToShowText(I - 1, I));
            }
            // The same lines as GetAllTimeToShowText are also written to the console, one per
            // line, before being returned.
            for (int I = 0; I < TimeTextList.Count; I++)
                System.Console.WriteLine(TimeTextList[I]);
            return TimeTextList;
        }
    }
}
