/*
 * Builds a tree of nested horizontal and vertical groups with widget and blank leaves, then
 * creates it all in one pass. Begin calls push a group node onto m_Stack and attach it to the
 * group below, or make it the root m_Entry when the stack is empty. Insert calls add leaves to the
 * group on top, and End calls pop it. Create requires the stack to be empty again, runs only once
 * and hands the offset to the root node's Create, so groups must be balanced and every Insert must
 * come after an open Begin.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class WndSizer {
    /// <summary>
    /// Public, and overwritten by every Create call, even one that then fails its checks and
    /// returns.
    /// </summary>
    public int                              OFFSET_X                = 0;
    public int                              OFFSET_Y                = 0;
    private Stack<WndSizerNode>             m_Stack                 = null;
    private WndSizerNode                    m_Entry                 = null;
    private bool                            m_bCreated              = false;

    /// <summary>
    /// Bundles a create function, window info and an optional parameter so a leaf can be passed as
    /// one value to Insert(InsertParam).
    /// </summary>
    public class InsertParam
    {
        public InsertParam(MgrWnd.CreateFunc _func, InfoWnd _info)
        {
            this.FUNC = _func;
            this.INFO = _info;
            this.PARAM = null;
        }

        public InsertParam(MgrWnd.CreateFunc _func, InfoWnd _info, System.Object _objParam)
        {
            this.FUNC = _func;
            this.INFO = _info;
            this.PARAM = _objParam;
        }

        public MgrWnd.CreateFunc FUNC
        {
            get;
            set;
        }

        public InfoWnd INFO
        {
            get;
            set;
        }

        public System.Object PARAM
        {
            get;
            set;
        }
    }

    public WndSizer() {
        m_Stack     = new Stack<WndSizerNode>();
    }

    public void BeginHorizontal() {
        WndSizerNode node = new WndSizerNode();
        // The first group becomes m_Entry; beginning another top-level group after the first one
        // is closed replaces m_Entry and drops the earlier tree.
        if (m_Stack.Count != 0) {
            WndSizerNode peek = m_Stack.Peek();
            peek.AddNode(node);
        } else {
            m_Entry = node;
        }
        node.TYPE = WndSizerNode.E_TYPE.HORIZONTAL;
        m_Stack.Push(node);
    }

    public void BeginVertical() {
        WndSizerNode node = new WndSizerNode();
        if (m_Stack.Count != 0) {
            WndSizerNode peek = m_Stack.Peek();
            peek.AddNode(node);
        } else {
            m_Entry = node;
        }
        node.TYPE = WndSizerNode.E_TYPE.VERTICAL;
        m_Stack.Push(node);
    }


    public void Insert(MgrWnd.CreateFunc _func, InfoWnd _info) {
        // Stack.Peek throws InvalidOperationException when no group is open, so a leaf must sit
        // inside a Begin/End pair.
        WndSizerNode peek   = m_Stack.Peek();
        WndSizerNode node   = new WndSizerNode();
        node.ROOT           = this;
        node.FUNC           = _func;
        node.INFO           = _info;
        node.TYPE           = WndSizerNode.E_TYPE.WIDGET;
        peek.AddNode(node);
    }

    public void InsertR(MgrWnd.CreateFunc _func, InfoWnd _info, int nW) {
        WndSizerNode peek   = m_Stack.Peek();
        WndSizerNode node   = new WndSizerNode();
        node.ROOT           = this;
        node.FUNC           = _func;
        node.INFO           = _info;
        node.COORD          = WndSizerNode.E_COORD.REVERSE_X;
        node.COORD_VAL      = nW;
        node.TYPE           = WndSizerNode.E_TYPE.WIDGET;
        peek.AddNode(node);
    }

    public void InsertFlexR(MgrWnd.CreateFunc _func, InfoWnd _info, int nW) {
        WndSizerNode peek = m_Stack.Peek();
        WndSizerNode node = new WndSizerNode();
        node.ROOT = this;
        node.FUNC = _func;
        node.INFO = _info;
        node.COORD = WndSizerNode.E_COORD.REVERSE_FLEX_X;
        node.COORD_VAL = nW;
        node.TYPE = WndSizerNode.E_TYPE.WIDGET;
        peek.AddNode(node);
    }

    public void Insert( MgrWnd.CreateFunc _func, InfoWnd _info, object objParam ) {
        WndSizerNode peek   = m_Stack.Peek();
        WndSizerNode node   = new WndSizerNode();
        node.ROOT           = this;
        node.FUNC           = _func;
        node.INFO           = _info;
        node.TYPE           = WndSizerNode.E_TYPE.WIDGET;
        node.PARAM          = objParam;
        peek.AddNode(node);
    }

    public void Insert(InsertParam p)
    {
        // Forwards to the three-argument Insert, so PARAM is null when the two-argument
        // InsertParam constructor was used.
        this.Insert(p.FUNC, p.INFO, p.PARAM); 
    }

    public void InsertHBlank(int nSpan) {
        WndSizerNode peek   = m_Stack.Peek();
        WndSizerNode node   = new WndSizerNode();
        node.ROOT           = this;
        node.FUNC           = null;
        node.INFO           = null;
        node.TYPE           = WndSizerNode.E_TYPE.H_BLANK;
        // The span is stored boxed in PARAM, the same slot widgets use for their extra parameter.
        node.PARAM          = nSpan;
        peek.AddNode(node);
    }
    
    
    public void InsertVBlank(int nSpan) {
        WndSizerNode peek   = m_Stack.Peek();
        WndSizerNode node   = new WndSizerNode();
        node.ROOT           = this;
        node.FUNC           = null;
        node.INFO           = null;
        node.TYPE           = WndSizerNode.E_TYPE.V_BLANK;
        node.PARAM          = nSpan;
        peek.AddNode(node);
    }
    
    public void InsertFlexHBlank(int nSpan) {
        WndSizerNode peek   = m_Stack.Peek();
        WndSizerNode node   = new WndSizerNode();
        node.ROOT           = this;
        node.FUNC           = null;
        node.INFO           = null;
        node.TYPE           = WndSizerNode.E_TYPE.FLEX_H_BLANK;
        node.PARAM          = nSpan;
        peek.AddNode(node);
    }
    
    
    public void InsertFlexVBlank(int nSpan) {
        WndSizerNode peek   = m_Stack.Peek();
        WndSizerNode node   = new WndSizerNode();
        node.ROOT           = this;
        node.FUNC           = null;
        node.INFO           = null;
        node.TYPE           = WndSizerNode.E_TYPE.FLEX_V_BLANK;
        node.PARAM          = nSpan;
        peek.AddNode(node);
    }

    /// <summary>
    /// Shorthand for one horizontal group holding two widgets side by side.
    /// </summary>
    public void InsertH2(MgrWnd.CreateFunc _func1, InfoWnd _info1, MgrWnd.CreateFunc _func2, InfoWnd _info2) {
        BeginHorizontal();
        Insert( _func1, _info1 );
        Insert( _func2, _info2 );
        EndHorizontal();
    }


    /// <summary>
    /// Places a flexible blank of nFlexX between the two widgets in one horizontal group.
    /// </summary>
    public void InsertH2Flex(MgrWnd.CreateFunc _func1, InfoWnd _info1, int nFlexX, MgrWnd.CreateFunc _func2, InfoWnd _info2) {
        BeginHorizontal();
        Insert(_func1, _info1);
        InsertFlexHBlank(nFlexX);
        Insert(_func2, _info2);
        EndHorizontal();
    }

    public void InsertVBlock(MgrWnd.CreateFunc _func1, InfoWnd _info1, int nBlock = -1)
    {
        BeginVertical();
        // The default nBlock of -1 is passed through unchanged as the blank's span.
        InsertVBlank( nBlock );
        Insert( _func1, _info1 );
        EndVertical();
    }

    public void InsertFlexRVBlock(MgrWnd.CreateFunc _func1, InfoWnd _info1, int nR, int nBlock)
    {
        BeginVertical();
        InsertVBlank(nBlock);
        InsertFlexR(_func1, _info1, nR);
        EndVertical();
    }

    public void EndHorizontal() {
        WndSizerNode peek = m_Stack.Peek();
        // A mismatched End only logs; the top node is still popped, so the depth stays balanced
        // but the tree may nest differently from the calls' intent.
        if (peek.TYPE != WndSizerNode.E_TYPE.HORIZONTAL) {
            Debug.LogError("Invalid End.");
        }
        m_Stack.Pop();
    }

    public void EndVertical() {
        WndSizerNode peek = m_Stack.Peek();
        if (peek.TYPE != WndSizerNode.E_TYPE.VERTICAL) {
            Debug.LogError("Invalid End.");
        }
        m_Stack.Pop();
    }

    public void Create(int _x = 0, int _y = 0) {
        OFFSET_X = _x;
        OFFSET_Y = _y;
        // A second Create logs and returns, so rebuilding needs a new WndSizer.
        if (m_bCreated) {
            Debug.LogError("Alrady Created.");
            return;
        }
        // An unclosed group leaves the stack non-empty, and Create refuses to build.
        if (m_Stack.Count != 0) {
            Debug.LogError("Invalid Stack.");
            return;
        }
        // If no Begin was ever called, m_Entry is still null and this call throws
        // NullReferenceException.
        m_Entry.Create(_x, _y);
        m_bCreated = true;
    }
}
