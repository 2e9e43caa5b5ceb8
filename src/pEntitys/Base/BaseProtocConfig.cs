#region Using Directives

using System.Collections.Generic;
using System.IO;

#endregion

namespace pEntitys.Base
{
    /// <summary>
    /// 配置文件加载
    /// </summary>
    public abstract class BaseProtocConfig
    {
        #region Methods (1) 

        // Public Methods (1) 

        public abstract void LoadData( List<Stream> source );

        #endregion Methods 
    } // end class BaseProtocConfig



} // end namespace pEntitys.Base
