/*
 * Tracks a change key kept as text in ExchangeRules.changekey, inside a folder named after the
 * product under the common application data folder. The constructor loads the current key if the
 * file exists. GenerateNewKey writes a fresh GUID to the file. CheckIfKeysChanged rereads the file
 * and, when the text differs, shifts the current key to previous. An instance created with the
 * same product name picks up a key written by another on its next CheckIfKeysChanged.
 */
using System;
using System.Linq;
using System.IO;

namespace ER.Shared.Settings
{
    public class CSettingsChangeKey
    {
        private string m_strCurrentChangeKey = "";
        private string m_strPreviousChangeKey = "";

        private string m_strProductName = "";

        /// <summary>
        /// Create object
        /// </summary>
        /// <param name="strProductName"></param>
        public CSettingsChangeKey(string strProductName)
        {
            m_strProductName = strProductName;
            // Resolving the path also creates the folder. If the file is missing, the current key
            // stays empty.
            string strConfFile = GetConfFilePath();
            if (File.Exists(strConfFile))
            {
                using(StreamReader reader = new StreamReader(strConfFile))
                    m_strCurrentChangeKey = reader.ReadToEnd().Trim();
            }
        }
        /// <summary>
        /// return true if new keys generated
        /// </summary>
        /// <returns></returns>
        public bool CheckIfKeysChanged()
        {
            // A missing file returns false and leaves both keys untouched.
            string strNewKey = "";
            string strConfFile = GetConfFilePath();
            if (File.Exists(strConfFile))
            {
                using (StreamReader reader = new StreamReader(strConfFile))
                {
                    strNewKey = reader.ReadToEnd().Trim();
                    // The comparison is ordinal and runs after Trim. A file containing "abc" plus
                    // a newline, compared with a stored "abc", counts as unchanged.
                    if (strNewKey != m_strCurrentChangeKey)
                    {
                        m_strPreviousChangeKey = m_strCurrentChangeKey;
                        m_strCurrentChangeKey = strNewKey;
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Generate new keys
        /// </summary>
        public void GenerateNewKey()
        {
            // The previous key is overwritten whether or not anything changed since the last call.
            m_strPreviousChangeKey = m_strCurrentChangeKey;
            m_strCurrentChangeKey = Guid.NewGuid().ToString();
            string strConfFile = GetConfFilePath();
            // StreamWriter on a path replaces the file's whole content rather than appending.
            using (StreamWriter writer = new StreamWriter(strConfFile))
            {
                writer.Write(m_strCurrentChangeKey);
                // Flush buffer; prevent from file system cache.
                writer.Flush();
            }
        }
        /// <summary>
        /// return current key
        /// </summary>
        public string CurrentChangeKey
        {
            get { return m_strCurrentChangeKey; }
        }
        /// <summary>
        /// return previous key.
        /// </summary>
        public string PreviousChangeKey
        {
            get { return m_strPreviousChangeKey; }
        }

        /// <summary>
        /// Return path to conf file; ensure dir exists
        /// </summary>
        /// <returns></returns>
        protected string GetConfFilePath()
        {
            string strDirToDump = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), m_strProductName);
            if (!Directory.Exists(strDirToDump))
            {
                try
                {
                    Directory.CreateDirectory(strDirToDump);
                }
                catch (Exception ex)
                {
                    // Any failure to create the folder is rethrown with the folder path in the
                    // message, and the original exception kept as the inner exception.
                    throw new Exception(String.Format("Failed to create directory '{0}'", strDirToDump), ex);
                }
            }
            string strConfFilePath = Path.Combine(strDirToDump, "ExchangeRules.changekey");
            return strConfFilePath;
        }
    }
}
