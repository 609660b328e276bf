using Newtonsoft.Json;

using Crestron.SimplSharp;

namespace Zenvatix.SimplSharp
{
    #region IStorageManager

    /// <summary>
    /// The IStorageManager interface.
    /// </summary>
    public interface IStorageManager
    {
        #region Methods

        /// <summary>
        /// Set the key value.
        /// </summary>
        /// <param name="key">  The key.  </param>
        /// <param name="value"> The value. </param>
        /// <typeparam name="T">  The value type.  </typeparam>
        void Set<T>(string key, T value);
        
        /// <summary>
        /// Gets the value of the key.
        /// </summary>
        /// <param name="key"> The key.  </param>
        /// <typeparam name="T"> An object of the type specified.  </typeparam>
        /// <returns> T.  </returns>
        T Get<T>(string key);
        
        /// <summary>
        /// Clear a section or all storage.
        /// </summary>
        /// <param name="key"> The key.  </param>
        void Clear(string key);

        #endregion
    }

    #endregion
}
