using System.Collections.Generic;
using System.Windows.Media;

namespace Solnolia.Controls.AvalonEdit.Views
{
    /// <summary>
    /// Undefined code colorizer.
    /// </summary>
    public class UndefinedCodeMap
    {
        /// <summary>
        /// The text color of undefined text.
        /// </summary>
        public SolidColorBrush Foreground { get; set; }

        /// <summary>
        /// The background color of undefined text.
        /// </summary>
        public SolidColorBrush Background { get; set; }

        /// <summary>
        /// Keys are uppercased file names. Each file has one head range, and later ranges are
        /// chained onto it.
        /// </summary>
        private readonly Dictionary<string, SourceRange> _mapUndefinedCode = new Dictionary<string, SourceRange>();
        /// <summary>
        /// Every access to the dictionary goes through this lock. A SourceRange handed out is read
        /// outside it.
        /// </summary>
        private readonly object _undefinedCodeMapAccess = new object();

        /// <summary>
        /// Dfines a new instance of the UndefinedCodeMap class.
        /// </summary>
        public UndefinedCodeMap()
        {
        }

        /// <summary>
        /// Changes the foreground and background colors of the undefined code map colorizer.
        /// </summary>
        /// <param name="foreground"></param>
        /// <param name="background"></param>
        public void ChangeUndefinedCodeBrushes(SolidColorBrush foreground, SolidColorBrush background)
        {
            Foreground = foreground;
            // Frozen brushes can be used from any thread. After this call the caller's brush
            // objects can no longer be modified.
            Foreground.Freeze();
            Background = background;
            Background.Freeze();
        }

        /// <summary>
        /// Adds a new range to the map.
        /// </summary>
        /// <param name="strFile"></param>
        /// <param name="nStartLine"></param>
        /// <param name="nEndLine"></param>
        /// <param name="nStartCol"></param>
        /// <param name="nEndCol"></param>
        public void AddUndefinedCodeRange(string strFile, int nStartLine, int nEndLine, int nStartCol = -1, int nEndCol = -1)
        {
            //special values won't be used to add ranges - these are used for searching only
            if(string.IsNullOrEmpty(strFile) || nStartLine <= -1 || nEndLine <= -1 || nStartCol < -1 || nEndCol < -1)
                return;

            lock(_undefinedCodeMapAccess)
            {
                string file = strFile.ToUpper();

                // The first range for a file becomes the head, and later ones are appended after
                // it. Duplicates are not detected.
                if(!_mapUndefinedCode.TryGetValue(file, out var range))
                {
                    //new reference so add to map
                    range = new SourceRange(nStartLine, nEndLine, nStartCol, nEndCol);
                    _mapUndefinedCode.Add(file, range);
                }
                else
                    //reference exists so add another reference as a continuation of the current one
                    range.AddNext(nStartLine, nEndLine, nStartCol, nEndCol);
            }
        }

        /// <summary>
        /// Removes all entries from the map or removes all entries matching a file name.
        /// </summary>
        /// <param name="strFileName"></param>
        public void Clear(string strFileName = null)
        {
            lock(_undefinedCodeMapAccess)
            {
                if(!string.IsNullOrEmpty(strFileName))
                {
                    string file = strFileName.ToUpper();

                    // A file that is not in the map is ignored.
                    if(_mapUndefinedCode.TryGetValue(file, out var range))
                        _mapUndefinedCode.Remove(file);
                }
                else
                    _mapUndefinedCode.Clear();
            }
        }

        /// <summary>
        /// Finds a undefined code range in the map given a file and line and optional starting column.
        /// </summary>
        /// <param name="strFile"></param>
        /// <param name="nLine"></param>
        /// <param name="nCol"></param>
        /// <returns></returns>
        public SourceRange FindUndefinedCode(string strFile, int nLine, int nCol = -1)
        {
            SourceRange rangeRet = null;
            
            lock(_undefinedCodeMapAccess)
            {
                // Uppercased to match the stored keys.
                string file = strFile.ToUpper();

                if(_mapUndefinedCode.TryGetValue(file, out var range))
                    rangeRet = range.FindLine(nLine, nCol);
            }

            return rangeRet;
        }
    }
}
