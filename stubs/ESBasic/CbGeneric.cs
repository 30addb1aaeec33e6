// Stand-in for ESBasic: the generic callback delegates (CbGeneric) that the IM part uses for its events.
namespace ESBasic
{
    public delegate void CbGeneric();
    public delegate void CbGeneric<T1>(T1 obj);
    public delegate void CbGeneric<T1, T2>(T1 obj1, T2 obj2);
    public delegate void CbGeneric<T1, T2, T3>(T1 obj1, T2 obj2, T3 obj3);
    public delegate void CbGeneric<T1, T2, T3, T4>(T1 obj1, T2 obj2, T3 obj3, T4 obj4);
    public delegate void CbGeneric<T1, T2, T3, T4, T5>(T1 obj1, T2 obj2, T3 obj3, T4 obj4, T5 obj5);
    public delegate void CbGeneric<T1, T2, T3, T4, T5, T6>(T1 obj1, T2 obj2, T3 obj3, T4 obj4, T5 obj5, T6 obj6);
}
