/*
 * Holds four integer insets and compares them by value: Equals needs the same runtime type and all
 * four fields equal, and both operators call Equals on the left operand.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class UniWebViewEdgeInsets {

    public int top;
    public int left;
    public int bottom;
    public int right;

    public UniWebViewEdgeInsets(int aTop, int aLeft, int aBottom, int aRight) {
        top = aTop;
        left = aLeft;
        bottom = aBottom;
        right = aRight;
    }

    /// <summary>
    /// Hashes the sum, so equal insets always share a hash, and (1,2,3,4) and (4,3,2,1) both hash
    /// from 10.
    /// </summary>
    public override int GetHashCode() {
        return (top + left + bottom + right).GetHashCode();
    }

    public override bool Equals(System.Object obj) {
        if (obj == null || GetType() != obj.GetType()) {
            return false;
        }
        UniWebViewEdgeInsets ei = (UniWebViewEdgeInsets)obj;
        return (top == ei.top) && (left == ei.left) && (bottom == ei.bottom) && (right == ei.right);
    }

    public static bool operator ==(UniWebViewEdgeInsets inset1, UniWebViewEdgeInsets inset2) {
        return inset1.Equals(inset2);
    }

    public static bool operator !=(UniWebViewEdgeInsets inset1, UniWebViewEdgeInsets inset2) {
        return !inset1.Equals(inset2);
    }


}
