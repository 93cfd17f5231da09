/*
 * Keeps running totals of durations and sample counts per request name in two static maps shared
 * by the whole process, and reports the average once enough samples exist. addDuration writes both
 * maps together and getAverage reads them; instances hold no state.
 */
using System;
using haxe.ds;
using haxe.lang;

namespace lorvinor {
    namespace servercommunication {
        public class NetworkPerformanceCollector : haxe.lang.HxObject {
            /// <summary>
            /// Both maps are created once here, before any static method can use them.
            /// </summary>
            static NetworkPerformanceCollector() {
                global::lorvinor.servercommunication.NetworkPerformanceCollector._totalDurationsMap = new global::haxe.ds.StringMap<double>();
                global::lorvinor.servercommunication.NetworkPerformanceCollector._totalSamplesMap = new global::haxe.ds.StringMap<double>();
            }
            
            
            public NetworkPerformanceCollector(haxe.lang.EmptyObject empty) {
            }
            
            
            public NetworkPerformanceCollector() {
                global::lorvinor.servercommunication.NetworkPerformanceCollector.__hx_ctor_pf_servercommunication_NetworkPerformanceCollector(this);
            }
            
            
            public static  void __hx_ctor_pf_servercommunication_NetworkPerformanceCollector(global::lorvinor.servercommunication.NetworkPerformanceCollector __temp_me414) {
            }
            
            
            /// <summary>
            /// Ignores null or empty names. The first sample for a name stores its duration with a
            /// count of 1, and later samples add to both totals until the count passes 50. Example:
            /// at a count of 50 a new sample is still added, making 51, and after that every sample
            /// is dropped, so at most 51 are kept.
            /// </summary>
            public static  void addDuration(string requestName, double duration) {
                if ((string.Equals(requestName, default(string)) || string.Equals(requestName, string.Empty))) {
                    return;
                }
                haxe.lang.Null<double> currentDuration = global::lorvinor.servercommunication.NetworkPerformanceCollector._totalDurationsMap.@get(requestName);
                if ((! (currentDuration.hasValue) )) {
                    global::lorvinor.servercommunication.NetworkPerformanceCollector._totalDurationsMap.@set(requestName, duration);
                    global::lorvinor.servercommunication.NetworkPerformanceCollector._totalSamplesMap.@set(requestName, 1.0);
                    return;
                }
                haxe.lang.Null<double> currentNumSamples = global::lorvinor.servercommunication.NetworkPerformanceCollector._totalSamplesMap.@get(requestName);
                // Both maps are written together above, so a duration with no matching count
                // should not occur; the method throws rather than continue.
                if ((! (currentNumSamples.hasValue) )) {
                    throw haxe.lang.HaxeException.wrap("Impossible, the samples dictionary got out of sync with durations dictionary!");
                }
                if (currentNumSamples.value > 50) {
                    return;
                }
                global::lorvinor.servercommunication.NetworkPerformanceCollector._totalDurationsMap.@set(requestName, (currentDuration.value + duration));
                global::lorvinor.servercommunication.NetworkPerformanceCollector._totalSamplesMap.@set(requestName, (currentNumSamples.value + 1));
            }
            
            
            /// <summary>
            /// Returns the string NES for a null or empty name, for an unknown name, or when there
            /// are fewer than 20 samples; otherwise it returns the mean as a string. Example: 20
            /// samples summing to 3000 give the string form of 150.
            /// </summary>
            public static  string getAverage(string requestName) {
                if ((string.Equals(requestName, default(string)) || string.Equals(requestName, string.Empty))) {
                    return "NES";
                }
                haxe.lang.Null<double> currentDuration = global::lorvinor.servercommunication.NetworkPerformanceCollector._totalDurationsMap.@get(requestName);
                if ((! (currentDuration.hasValue) )) {
                    return "NES";
                }
                haxe.lang.Null<double> currentNumSamples = global::lorvinor.servercommunication.NetworkPerformanceCollector._totalSamplesMap.@get(requestName);
                if ((! (currentNumSamples.hasValue) )) {
                    throw haxe.lang.HaxeException.wrap("Impossible, the samples dictionary got out of sync with durations dictionary!");
                }
                if (currentNumSamples.value < 20) {
                    return "NES";
                }
                return global::Std.@string(((object) (( currentDuration.value / currentNumSamples.value )) ));
            }
            
            
            public static new object __hx_createEmpty() {
                return new global::lorvinor.servercommunication.NetworkPerformanceCollector(((global::haxe.lang.EmptyObject) (haxe.lang.EmptyObject.EMPTY) ));
            }
            
            
            public static new object __hx_create(global::Array arr) {
                return new global::lorvinor.servercommunication.NetworkPerformanceCollector();
            }
            
            
            /// <summary>
            /// Summed durations per request name. The field is public and static, so it is shared
            /// by every caller.
            /// </summary>
            public static global::haxe.ds.StringMap<double> _totalDurationsMap;
            
            /// <summary>
            /// Sample count per request name, stored as a double. Every key here should also be
            /// present in _totalDurationsMap.
            /// </summary>
            public static global::haxe.ds.StringMap<double> _totalSamplesMap;
            
        }
    }
}
