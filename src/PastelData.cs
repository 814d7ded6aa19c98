/*
 * A ScriptableObject asset that stores a serializable list of entries, each with a number, a code
 * string, a size, a collider size, an offset and a position.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PastelData : ScriptableObject
{
    [Serializable]
    public class Contents
    {
        public int iNumber;
        public string sCode;
        public int iWidth;
        public int iHeight;
        public int iWidthCollider;
        public int iHeightCollider;
        public int iOffsetX;
        public int iOffsetY;
        public int iXPosition;
        public int iYPosition;
    }

    /// <summary>
    /// Starts as an empty list, never null, when created by this field initializer.
    /// </summary>
    public List<PastelData.Contents> Llist = new List<PastelData.Contents>();
}
