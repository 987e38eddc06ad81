/*
 * Logs the process's working set, paged memory and thread count on a threading timer whose period
 * is set through CheckMemoryInterval, and lists the loaded modules on request. The timer is
 * created without a due time, so nothing is logged until the interval is set.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace BradaVan.Global.Tools{
    public class SystemHealth : IDisposable{
        private const string LS_MEMORY = "Health/ProcMem";
        private readonly Timer _timMemory;
        private int _timerPeriod; // timer period in seconds

        public SystemHealth(){
            _timerPeriod = 600;
            _timMemory = new Timer(m_timMemory_Tick);
        }

        public void Dispose(){
            _timMemory.Dispose();
        }

        /// <summary>
        /// Runs on a thread-pool thread; exceptions are logged here because an unhandled one on
        /// that thread would end the process.
        /// </summary>
        private void m_timMemory_Tick(object state){
            try{
                using (var proc = Process.GetCurrentProcess()){
                    var ws = proc.WorkingSet64;
                    var vm = proc.PagedMemorySize64;
                    var tc = proc.Threads.Count;

                    Log.WriteNormal(LS_MEMORY, $"RAM: {ws}, VM: {vm}, ThreadCount: {tc}");
                }
            } catch (Exception ex){
                Log.WriteException(LS_MEMORY, ex);
            }
        }

        public int CheckMemoryInterval{
            get => _timerPeriod;
            set{
                _timerPeriod = value;
                // Seconds become milliseconds for both the first tick and the period, e.g. 60
                // gives a tick every 60000 ms; 0 stops the timer.
                _timMemory.Change(_timerPeriod * 1000,
                    _timerPeriod* 1000);

                if (value == 0){
                    _timMemory.Change(System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
                }
            }
        }

        public static List<string> GetProcessInformation(){
            var lstRet = new List<string>();
            using (var proc = Process.GetCurrentProcess()){
                lstRet.Add("Machine name: " + proc.MachineName);
                lstRet.Add("Main module: " + proc.MainModule.FileName);
                lstRet.Add("Modules:");
                foreach (ProcessModule module in proc.Modules){
                    // A module whose version info cannot be read is logged and left out of the
                    // list, and the listing goes on.
                    try{
                        lstRet.Add("    " + module.ModuleName + " / " + module.FileVersionInfo.FileVersion + " in " + module.FileName);
                    } catch (Exception ex){
                        Log.WriteNormal(LS_MEMORY, "Something wrong with module - " + module.ModuleName);
                        Log.WriteException(LS_MEMORY, ex);
                    }
                }
            }

            return lstRet;
        }
    }
}
