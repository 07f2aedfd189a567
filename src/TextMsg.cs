/*
 * Holds one piece of on-screen text with its position and a time window. Callers ask IsVisible
 * with the current second to decide whether to show it.
 */
using System;
using System.Drawing;

namespace GigaShooter {
    class TextMsg {
        int x;
        int y;
        string msg;
        double startTimeSec;
        double durationSec;

        public TextMsg( int x, int y, string msg, double startTimeSec, double durationSec ) {
            this.x = x;
            this.y = y;
            this.msg = msg;
            this.startTimeSec = startTimeSec;
            this.durationSec = durationSec;
        }
        
        public Point GetPoint() {
            return new Point( x, y );
        }
        
        public String GetMsg() {
            return msg;
        }
        
        /// <summary>
        /// The window is half-open: start 85 with duration 4 is visible from 85 up to, but not at,
        /// 89. A duration of zero or less is never visible.
        /// </summary>
        public bool IsVisible( double timeSec ) {
            return (timeSec >= startTimeSec) && (timeSec < startTimeSec + durationSec );
        }
    }
}
