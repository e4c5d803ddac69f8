using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace de.obtenix.system.cIconHelper 
{
    /// <summary>
    /// Holds the icons of file extensions in image lists; each extension is read once through
    /// cIconReader and later found by its index.
    /// </summary>
    public class IconListManager
    {
        private Hashtable _extensionList = new Hashtable();
        public ImageList[] _imageLists;
        private cIconReader.IconSize _iconSize;

        public IconListManager(ImageList imageList, cIconReader.IconSize iconSize)
        {
            _imageLists = new ImageList[] { imageList };
            _iconSize = iconSize;
            if (iconSize == cIconReader.IconSize.Small)
            {
                imageList.ImageSize = new Size(16, 16);
            }
            else
            {
                imageList.ImageSize = new Size(32, 32);
            }
        }

        /// <summary>
        /// Index of the icon for the extension (".doc" or "doc"), -1 when none can be read.
        /// </summary>
        public int get_Image(string sExtension)
        {
            string sKey = sExtension.Trim().TrimStart('.').ToLower();
            if (_extensionList.ContainsKey(sKey))
            {
                return (int)_extensionList[sKey];
            }
            int iPos = -1;
            try
            {
                Icon oIcon = cIconReader.GetFileIcon("datei." + sKey, _iconSize, false);
                foreach (ImageList il in _imageLists)
                {
                    il.Images.Add(oIcon);
                }
                iPos = _imageLists[0].Images.Count - 1;
            }
            catch (Exception)
            {
            }
            _extensionList.Add(sKey, iPos);
            return iPos;
        }
    }
}
