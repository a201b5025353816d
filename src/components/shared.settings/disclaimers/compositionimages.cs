/*
 * Keeps the list of inline images for a disclaimer and gives each image added from a path a name
 * that is ASCII-only and unique within the list. A path or bytes go through CreateFileName, which
 * strips awkward characters, drops non-ASCII ones via ConvertFileName, appends a GUID via
 * ResolveFilenameUniqueness, and then checks Find for a clash before the item is stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.IO;
using System.Text.RegularExpressions;

namespace ER.Shared.Settings.Disclaimers
{
    [CollectionDataContract( Namespace = "http://www.calnelia.com" )]
    public class CompositionImages : IEnumerable<CompositionImage>
    {
        private readonly List<CompositionImage> m_items = new List<CompositionImage>();
        /// <summary>
        /// ASCII encoding whose replacement fallbacks are empty strings, so characters it cannot
        /// encode are dropped instead of turned into '?'.
        /// </summary>
        private static readonly Encoding s_encodingAscii;

        static CompositionImages()
        {
            s_encodingAscii = Encoding.GetEncoding(
                "us-ascii",
                new EncoderReplacementFallback( string.Empty ),
                new DecoderReplacementFallback( string.Empty ) );
        }

        /// <summary>
        /// Stores the item as given, with no renaming or uniqueness check, so a name added here can
        /// collide with later ones.
        /// </summary>
        public void Add( CompositionImage item )
        {
            m_items.Add( item );
        }

        /// <summary>
        /// If the file cannot be read, the exception from File.ReadAllBytes propagates and nothing
        /// is added.
        /// </summary>
        public CompositionImage Add( string strFilePath )
        {
            // Read file's content.
            byte[] payload = File.ReadAllBytes( strFilePath );

            return Add( strFilePath, payload );
        }

        public CompositionImage Add( string strSourceFilePath, byte[] payload )
        {
            CompositionImage item = new CompositionImage( CreateFileName( strSourceFilePath ), payload );
            m_items.Add( item );
            return item;
        }

        /// <summary>
        /// Example: 'C:\img\my logo.gif' gives 'my logo.gif', then 'mylogo.gif' after spaces,
        /// quotes and '#' are stripped, stays the same through ConvertFileName, and becomes
        /// 'mylogo_&lt;new GUID&gt;.gif'.
        /// </summary>
        private string CreateFileName( string strFilePath )
        {
            string strBaseName = Path.GetFileName( strFilePath );
            strBaseName = strBaseName.Replace( " ", string.Empty ).Replace( "'", string.Empty ).Replace( "\"", string.Empty ).Replace( "#", string.Empty );

            strBaseName = ConvertFileName( strBaseName );

            string strExtension = Path.GetExtension( strBaseName );

            strBaseName = ResolveFilenameUniqueness( strBaseName );

            int iFileIndex = 1;
            // Only on a case-insensitive clash with an existing item is the name rebuilt, from the
            // source path's own base name plus a counter from 1, e.g. 'my logo1.gif', then 'my
            // logo2.gif', keeping the cleaned extension.
            while ( Find( strBaseName ) != null )
            {
                strBaseName = string.Format( "{0}{1}{2}", Path.GetFileNameWithoutExtension( strFilePath ), iFileIndex, strExtension );
                iFileIndex++;
            }
            return strBaseName;
        }

        /// <summary>
        /// Round-trips the name through UTF-8 and the dropping ASCII encoding, e.g. 'café.png'
        /// becomes 'caf.png'.
        /// </summary>
        internal string ConvertFileName( string strFileName )
        {
            byte[] utf8Bytes = Encoding.UTF8.GetBytes( strFileName );
            byte[] encoded = Encoding.Convert( Encoding.UTF8, s_encodingAscii, utf8Bytes );
            string strConvertedFileName = s_encodingAscii.GetString( encoded );

            // when file name has no ASCII characters its converted name is empty, substitute it with a random number
            if ( string.IsNullOrEmpty( Path.GetFileNameWithoutExtension( strConvertedFileName ) ) )
            {
                var random = new Random();
                // Random.Next gives a non-negative int, and the extension comes from the
                // unconverted name, e.g. 'é.png' becomes '<number>.png'.
                strConvertedFileName = string.Format( "{0}{1}", random.Next(), Path.GetExtension( strFileName ) );
            }

            return strConvertedFileName;
        }

        protected CompositionImage Find( string strFileName )
        {
            // Matches by file name, ignoring case, and returns null when nothing matches.
            return m_items.FirstOrDefault( x => string.Compare( x.FileName, strFileName, true ) == 0 );
        }

        /// <summary>
        /// Appends a GUID to the file name (e.g. 'folder_01.gif' becomes 'folder_01_{GUID}.gif') so that the image has an unique name.
        /// Names that already contain a GUID or the '[C0DE2FILE05943]' inline image marker recognized by OWA are returned unchanged.
        /// </summary>
        private string ResolveFilenameUniqueness( string strFileName )
        {
            if( strFileName.IndexOf( FileTags.UniqueFilename, StringComparison.OrdinalIgnoreCase ) != -1 )
            {
                return strFileName;
            }

            string extension = Path.GetExtension( strFileName );
            if( !Regex.Match( strFileName, @"[A-F0-9]{8}(-[A-F0-9]{4}){3}-[A-F0-9]{12}", RegexOptions.IgnoreCase ).Success )
            {
                return string.Format( "{0}_{1}{2}", Path.GetFileNameWithoutExtension( strFileName ), Guid.NewGuid(), extension );
            }

            return strFileName;
        }

        public IEnumerator<CompositionImage> GetEnumerator()
        {
            return m_items.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return m_items.GetEnumerator();
        }
    }
}
