#region Using Directives

using System.Collections.Generic;

#endregion

namespace pEntitys.Base
{
    #region Class

    /// <summary>
    /// 配置文件加载
    /// </summary>
    public abstract class BaseXmlConfig
    {
        #region Constructors (1) 

        /// <summary>
        /// Base for configs loaded from XML text rather than from protobuf streams.
        /// </summary>
        protected BaseXmlConfig()
        {
        } // end BaseXmlConfig()

        #endregion Constructors 
        #region Methods (2) 

        // Public Methods (2) 
        public abstract void LoadXml(List<string> xmlStr);

        /// <summary>
        /// File io Stream close
        /// xmlstream
        /// </summary>
        public virtual void Close()
        {
        } // end Close()

        #endregion Methods 
    } // end class BaseXmlConfig

    #endregion
} // end namespace pEntitys.Base
