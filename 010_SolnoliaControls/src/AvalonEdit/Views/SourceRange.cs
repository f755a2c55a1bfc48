/*
 * Describes a span of lines with optional columns, where -1 means unset, plus a list of further
 * spans chained to it. FindLine tests a line, or a line and column, against this span first and
 * then against each chained span in insertion order, and returns whichever span contains it.
 * Chained spans are created by AddNext and form a flat list, because FindLine does not search
 * their own chains.
 */
using System.Collections.Generic;

namespace Solnolia.Controls.AvalonEdit.Views
{
	/// <summary>
	/// Source column and line reference class.
	/// </summary>
	public class SourceRange
    {
        /// <summary>
        /// Starting line number
        /// </summary>
        private int _nStartLine;

        /// <summary>
        /// Ending line number
        /// </summary>
        private int _nEndLine;

        /// <summary>
        /// Starting column number of the line
        /// </summary>
        private int _nStartCol;

        /// <summary>
        /// Ending column number of the line
        /// </summary>
        private int _nEndCol;

        /// <summary>
        /// Chained references to code similar to this particular range
        /// </summary>
        private readonly List<SourceRange> _arrNextRanges = new List<SourceRange>();

        /// <summary>
        /// SourceRange constructor.
        /// </summary>
        /// <param name="nStartLine"></param>
        /// <param name="nEndLine"></param>
        /// <param name="nStartCol"></param>
        /// <param name="nEndCol"></param>
        public SourceRange(int nStartLine, int nEndLine, int nStartCol = -1, int nEndCol = -1)
        {
            // Nothing checks that start comes before end; if it does not, FindLine matches no line
            // for this span.
            _nStartLine = nStartLine;
            _nEndLine = nEndLine;
            _nStartCol = nStartCol;
            _nEndCol = nEndCol;
        }

        public int GetStartLine()
        {
            return _nStartLine;
        }

        public void SetStartLine(int nStartLine)
        {
            _nStartLine = nStartLine;
        }

        public int GetEndLine()
        {
            return _nEndLine;
        }

        public void SetEndLine(int nEndLine)
        {
            _nEndLine = nEndLine;
        }

        public int GetStartCol()
        {
            return _nStartCol;
        }

        public void SetStartCol(int nStartCol)
        {
            _nStartCol = nStartCol;
        }

        public int GetEndCol()
        {
            return _nEndCol;
        }

        public void SetEndCol(int nEndCol)
        {
            _nEndCol = nEndCol;
        }

        /// <summary>
        /// Each call appends a new range and never merges, so duplicate or overlapping ranges can
        /// coexist, and the earliest added one wins in FindLine.
        /// </summary>
        public void AddNext(int nStartLine, int nEndLine, int nStartCol = -1, int nEndCol = -1)
        {
            var newRange = new SourceRange(nStartLine, nEndLine, nStartCol, nEndCol);
            _arrNextRanges.Add(newRange);
        }

        public SourceRange FindLine(int nLine, int nCol = -1)
        {
            bool bResult = (nCol == -1) ? ((_nStartLine == nLine && nLine <= _nEndLine) || (_nStartLine < nLine && nLine <= _nEndLine)) : (_nStartLine <= nLine && nLine <= _nEndLine && _nStartCol <= nCol && nCol <= _nEndCol);

            if(!bResult)
            {
                foreach(var range in _arrNextRanges)
                {
                    bResult = (nCol == -1) ? ((range.GetStartLine() == nLine && nLine <= range.GetEndLine()) ||
                        (range.GetStartLine() < nLine && nLine <= range.GetEndLine())) :
                        (range.GetStartLine() <= nLine && nLine <= range.GetEndLine() &&
                         range.GetStartCol() <= nCol && nCol <= range.GetEndCol());

                    if(bResult)
                        return range;
                }
            }

            // bResult can only be true here when this range itself matched, because a chained
            // match has already returned.
            return bResult ? this : null;
        }

        public int GetNextRangesCount()
        {
            return _arrNextRanges.Count;
        }

        public SourceRange GetNextRange(int nIndex)
        {
            // The list indexer throws ArgumentOutOfRangeException for an index outside 0 to
            // GetNextRangesCount() - 1.
            return _arrNextRanges[nIndex];
        }
    }
}
