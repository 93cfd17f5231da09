/*
 * Adds a coarse format to the countdown: once the remaining hours reach maxHoursForFullTimeFormat,
 * the text reads as days and hours left instead of HH:MM:SS. Each set_currentTime call picks one
 * format, writes it to its node and blanks the other node. Without a separate days node, both
 * formats share the clock node. In that case the clear-then-write order in each branch keeps the
 * right text showing.
 */
using System;
using Evtero;
using Evtero.Components;
using Evtero.Content;
using Evtero.Scene.V3;
using Evtero.Scene.V3.Widgets;
using sydenor.common.ui;
using lorvinor.utils;
using momo.signals;
using Evtero.Utils;

namespace lorvinor.presenters{
    public class FormattedCountDownTimerControl : CountDownTimerControl{
        public int maxHoursForFullTimeFormat;
        public BitmapTextNode _daysTxt;
        
        public FormattedCountDownTimerControl(Evtero.Game game, BitmapTextNode timerTxt, BitmapTextNode daysTimerTxt, global::haxe.lang.Null<int> maxHours) : base(game, timerTxt){
            this._daysTxt = null;
            this.maxHoursForFullTimeFormat = 0;
            // A missing maxHours becomes 0, which switches the days format off so the clock format
            // is always used.
            global::haxe.lang.Null<int> maxHoursValue = ((!maxHours.hasValue)?(new global::haxe.lang.Null<int>(0, true)):(maxHours));
            if ((daysTimerTxt != null)){
                this._daysTxt = daysTimerTxt;
            }
            else{
                this._daysTxt = timerTxt;
            }
            
            this.maxHoursForFullTimeFormat = maxHoursValue.value;
            // Fills the text at once: with zero seconds the clock branch runs and shows 00:00:00.
            this.set_currentTime(0);
        }
        
        public override double set_currentTime(double time){
            this._currentTime = time;
            int wholeSeconds = ((int)(System.Math.Floor(time)));
            momo.system.Time timeStruct = global::lorvinor.utils.DateUtils.secondsToTime(wholeSeconds);
            // For example, with maxHoursForFullTimeFormat at 48, a time whose hours field is 55
            // shows 2d 7h left.
            if (((this.maxHoursForFullTimeFormat > 0) && ((timeStruct.hours >= this.maxHoursForFullTimeFormat)))){
                // Cleared before _daysTxt is written because both fields may point at the same
                // node, and the clock branch below clears in the opposite order for the same
                // reason.
                this._timeTxt.EditedLine.Text = string.Empty;
                // Days are whole 24-hour blocks and the rest stays as hours, while minutes and
                // seconds are dropped.
                int daysLeft = ((int)(System.Math.Floor(((double)(timeStruct.hours)) / 24)));
                int hoursLeft = (timeStruct.hours % 24);
                string timeStr = ((((((((((string.Empty + global::Std.@string(((object)(daysLeft))))) + "d ")) + global::Std.@string(((object)(hoursLeft)))))) + "h left")));
                this._daysTxt.EditedLine.Text = timeStr;
            }
            else{
                this._daysTxt.EditedLine.Text = string.Empty;
                momo.system.Time timeStruct1 = global::lorvinor.utils.DateUtils.secondsToTime(wholeSeconds);
                int hours = timeStruct1.hours;
                string hoursStr = ((hours < 10) ? ("0" + global::haxe.lang.Runtime.toString(((object)(hours)))) : global::Std.@string(((object)(hours))));
                int minutes = timeStruct1.minutes;
                string minutesStr = ((minutes < 10) ? ("0" + global::haxe.lang.Runtime.toString(((object)(minutes)))) : global::Std.@string(((object)(minutes))));
                int seconds = global::Math.round(timeStruct1.seconds);
                string secondsStr = ((seconds < 10) ? ("0" + global::haxe.lang.Runtime.toString(((object)(seconds)))) : global::Std.@string(((object)(seconds))));
                string formatted = (string.Empty + hoursStr + ":" + minutesStr + ":" + secondsStr);
                this._timeTxt.EditedLine.Text = formatted;
            }
            
            return time;
        }
    }
}
