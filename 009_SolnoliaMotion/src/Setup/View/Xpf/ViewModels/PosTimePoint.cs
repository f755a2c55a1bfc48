/*
 * Immutable value pairing a position with its timestamp.
 */
using System;

namespace Solnolia.Motion.Setup.View.Xpf.ViewModels;

readonly record struct PosTimePoint(double Pos, DateTime Timestamp);
