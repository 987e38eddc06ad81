using BradaVan.Radius.Client.Common.Devices;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace BradaVan.Radius.Client.Common.Devices.Profiles
{
    /// <summary>
    /// The Cis class supports high-speed type-safe access to devices'
    /// config items' value.  Its items may be pulled as needed from their
    /// parent device.
    /// 
    /// Cis provides getters and setters, as well as some basic ci set/get operations.
    /// 
    /// This class is a simple data set, acting as cache for the device's config item set.
    /// </summary>
    public class Cis
    {
        #region Globals

        /// <summary>
        /// Keyed by the full CIID including instance bits. Defined CIIDs have instance 0, so ciid +
        /// instanceId equals ORing the instance in for values 0-16383.
        /// </summary>
        private readonly ConcurrentDictionary<int, CfgItem> _items = new ConcurrentDictionary<int, CfgItem>();

        #endregion

        #region Public Operations
        /// <summary>
        /// Returns a snapshot array, but the CfgItem objects in it are shared and change with
        /// SetString.
        /// </summary>
        public IEnumerable<CfgItem> All => _items.Values.ToArray();

        public event EventHandler Modified;

        public void Load(IEnumerable<CfgItem> citems)
        {
            // Copies each item, so later changes to the source objects do not reach the cache.
            // Raises no Modified.
            _items.Clear();
            foreach(var item in citems)
                Update(new CfgItem(item));
        }

        public void Update(CfgItem item)
        {
            // Replaces the whole entry and raises no Modified.
            _items.AddOrUpdate(item.Ciid, item, (_, __) => item);
        }

        public void Remove(int ciid, int instanceId = 0)
        {
            CfgItem _;
            _items.TryRemove(ciid+instanceId, out _);
        }

        /// <summary>
        /// Retrieves the current cached value of a CfgItem; this is the current, last known device value.
        /// </summary>
        /// <param name="ciid">A Config Item ID.</param>
        /// <param name="default">The value to return if the CfgItem could not be retrieved.</param>
        /// <returns></returns>
        public bool GetBool(int ciid, bool @default = false,int instanceId = 0)
        {
            CfgItem ci;
            if (!_items.TryGetValue(ciid+instanceId, out ci))
            {
                return @default;
            }
            // Only "1" reads as true; "true" or "0" read as false.
            return ci.Value == "1";
        }

        public void SetBool(int ciid, bool value, int instanceId = 0)
        {
            SetString(ciid, value ? "1" : "0",instanceId);
        }

        public int GetInt(int ciid, int @default = 0, int instanceId = 0)
        {
            CfgItem ci;
            if (!_items.TryGetValue(ciid+instanceId, out ci))
            {
                return @default;
            }
            int result;
            if (int.TryParse(ci.Value, out result))
            {
                return result;
            }
            // Unparsable values fall back to the default.
            return @default;
        }

        public void SetInt(int ciid, int value, int instanceId = 0)
        {
            SetString(ciid, value.ToString(), instanceId);
        }

        public long GetInt64(int ciid, long @default = 0, int instanceId = 0)
        {
            CfgItem ci;
            if (!_items.TryGetValue(ciid+instanceId, out ci))
            {
                return @default;
            }
            long result;
            if (long.TryParse(ci.Value, out result))
            {
                return result;
            }
            return @default;
        }

        public void SetInt64(int ciid, long value, int instanceId = 0)
        {
            SetString(ciid, value.ToString(), instanceId);
        }

        private void OnModifed()
        {
            Modified?.Invoke(this,EventArgs.Empty);
            
        }

        public void SetString(int ciid, string value, int instanceId = 0)
        {
            CfgItem ci;
            if (_items.TryGetValue(ciid+ instanceId, out ci))
            {
                // The item is changed in place, so anyone holding this CfgItem sees the new value.
                ci.Value = value;
    }
            else
            {
                Update(new CfgItem {Ciid = ciid + instanceId, Value = value});
            }
            // Raised on every set, even when the value is unchanged.
            OnModifed();
        }

        public string GetString(int ciid, string @default, int instanceId = 0)
        {
            CfgItem ci;
            if (!_items.TryGetValue(ciid+instanceId, out ci))
            {
                return @default;
            }
            return ci.Value;
        }
        #endregion
    }

}
