/*
 * Counts a time span down to zero once per frame and shows the remaining time in a bitmap text
 * node as HH:MM:SS. setTime and setTimeString start a run by passing seconds to set_currentTime,
 * which stores the value and rewrites the text. While isCounting is true, Update subtracts each
 * frame's elapsed seconds. At zero the count stops, stays at 0 and onCountDownFinished fires once.
 */
using System;
using Evtero;
using Evtero.Components;
using Evtero.Content;
using Evtero.Scene.V3;
using Evtero.Scene.V3.Widgets;
using thx.core;
using thx.format;
using thx.collections;
using sydenor.common.ui;
using lorvinor.utils;
using momo.signals;
using Evtero.Utils;

namespace lorvinor.presenters{
    public class CountDownTimerControl : ContainerNode{
        public BitmapTextNode _timeTxt;
        public double _currentTime;
        public bool isCounting;
        /// <summary>
        /// Emitted once per run, after the timer has already stopped at zero.
        /// </summary>
        public SignalBase0 onCountDownFinished;
        public CountDownTimerControl(Evtero.Game game, BitmapTextNode timerTxt) : base(game, 0){
            onCountDownFinished = global::momo.signals._Signal0.Signal0_Impl_._new();
            this.isCounting = false;
            this._timeTxt = timerTxt;
            this.isCounting = false;
        }
        
        /// <summary>
        /// Converts to total seconds and starts counting, so 1 h 2 min 3 s gives 3723.
        /// </summary>
        public virtual void setTime(momo.system.Time time){
            this.isCounting = true;
            this.set_currentTime((double)((((time.hours * 3600) + (time.minutes * 60)) + (time.seconds))));
        }
        
        public virtual void setTimeString(string timeStr){
            this.isCounting = true;
            this.set_currentTime(((double)((global::lorvinor.utils.DateUtils.secondsFromTimeString(timeStr)))));
        }
        
        public override void Update(GameTime time, Evtero.Models.TransformModel transform, Evtero.Models.AbstractModel[] customModels){
            base.Update(time, transform, customModels);
            if (this.isCounting){
                // Elapsed milliseconds become seconds, so a 16 ms frame takes 0.016 off the count.
                this.set_currentTime((this.get_currentTime() - (time.ElapsedTime.TotalMilliseconds / 1000)));
                // A long frame can overshoot below zero, so the value is clamped to 0 before the
                // signal fires. Counting is switched off first, so a listener may call setTime to
                // start a new run.
                if ((this.get_currentTime() <= 0)){
                    this.isCounting = false;
                    this.set_currentTime(0);
                    this.onCountDownFinished.emit();
                }
                
            }
            
        }
        public virtual double get_currentTime(){
            return this._currentTime;
        }
        public virtual double set_currentTime(double time){
            this._currentTime = time;
            // Fractions are floored only for display, so 3723.7 shows as 01:02:03 while the exact
            // value stays in _currentTime.
            int wholeSeconds = ((int)(System.Math.Floor(time)));
            momo.system.Time timeStruct = global::lorvinor.utils.DateUtils.secondsToTime(wholeSeconds);
            int hours = timeStruct.hours;
            // Values below 10 get a leading zero, and larger hour counts such as 120 are printed
            // in full.
            string hoursStr = ((hours < 10) ? ("0" + global::haxe.lang.Runtime.toString(((object)(hours)))) : global::Std.@string(((object)(hours))));
            int minutes = timeStruct.minutes;
            string minutesStr = ((minutes < 10) ? ("0" + global::haxe.lang.Runtime.toString(((object)(minutes)))) : global::Std.@string(((object)(minutes))));
            int seconds = global::Math.round(timeStruct.seconds);
            string secondsStr = ((seconds < 10) ? ("0" + global::haxe.lang.Runtime.toString(((object)(seconds)))) : global::Std.@string(((object)(seconds))));
            _timeTxt.EditedLine.Text = (string.Empty + hoursStr + ":" + minutesStr + ":" + secondsStr);
            return time;
        }
    }
}
