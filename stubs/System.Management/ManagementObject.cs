// Stand-in for WMI's System.Management.ManagementObject and ManagementObjectCollection: WMI does
// not exist on Linux and Mono's System.Management throws NotImplementedException.
using System.Collections;
using System.Collections.Generic;

namespace System.Management
{
    /// <summary>
    /// WMI 实例：mo["属性名"] 取属性值，没有的属性为 null。
    /// </summary>
    public class ManagementObject
    {
        private readonly Dictionary<string, object> properties;

        internal ManagementObject(Dictionary<string, object> properties)
        {
            this.properties = properties;
        }

        /// <summary>属性值。</summary>
        public object this[string propertyName]
        {
            get
            {
                object value;
                return properties.TryGetValue(propertyName, out value) ? value : null;
            }
        }
    }

    /// <summary>
    /// GetInstances 返回的实例集合。
    /// </summary>
    public class ManagementObjectCollection : IEnumerable<ManagementObject>
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public IEnumerator<ManagementObject> GetEnumerator()
        {
            return objects.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
