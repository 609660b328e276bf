using Crestron.SimplSharp;

namespace Zenvatix.SimplSharp.GardaTra
{
    #region ArrayDisplayDelegate

    /// <summary>
    /// Provides a set method for an array of item within a specified index.
    /// </summary>
    /// <param name="index">  The index.    </param>
    /// <param name="value"> The value.   </param>
    public delegate void ArrayDisplayDelegate(ushort index, ushort value);

    #endregion

    #region NumberDisplayDelegate

    /// <summary>
    /// Provides a set method for a passing the value and binding the selection in the user interface.
    /// </summary>
    /// <param name="value">  The value.  </param>
    public delegate void NumberDisplayDelegate(ushort value);

    #endregion

    #region StringDisplayDelegate

    /// <summary>
    /// Provides a set method for a passing the value to the user interface.
    /// </summary>
    /// <param name="value">  The value.  </param>
    public delegate void StringDisplayDelegate(SimplSharpString value);

    #endregion
}
