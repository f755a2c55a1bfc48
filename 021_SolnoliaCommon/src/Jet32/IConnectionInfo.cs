using System;
using Solnolia.Common.Hardware;

namespace Solnolia.Common.Jet32
{
    /// <summary>
    /// Version words put the major version in the high byte and the minor in the low byte, so
    /// 0x0203 means 2.3.
    /// </summary>
    public interface IConnectionInfo
    {
        /// <summary>
        ///  コントローラのＯＳバージョンを取得します
        ///  WORDの上位バイトがメジャーバージョン、下位バイトがマイナーバージョン
        /// </summary>
        UInt16 ControllerOsVersion { get; }

        /// <summary>
        ///  ブランチのＯＳバージョンを取得します
        ///  WORDの上位バイトがメジャーバージョン、下位バイトがマイナーバージョン
        /// </summary>
        UInt16 BranchOsVersion { get; }
        /// <summary>
        ///  コントローラのＯＳバージョンをVersionクラスで取得します
        ///  WORDの上位バイトがメジャーバージョン、下位バイトがマイナーバージョン
        /// </summary>
        Version OsVersion { get; }
    }
}
