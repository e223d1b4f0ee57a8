// TEMPORARY build skeleton: replaced by the real class.
using System;
using System.Drawing;
using System.Windows.Forms;
namespace CalvaNix
{
    public class sacStrLst {
        public int fDataMax, fAttPoint;
        public void LAdd(string l) {} public void New() {} public void LInsert() {} public void Delete() {} public void Clear() {}
        public void Restore(int i) {} public string LGet() { throw null; } public void LSet(string l) {}
        public string IGet(int n) { throw null; } public void ISet(int n, string s) {} public int IGetInt(int n) { throw null; } public int GetRow() { throw null; }
        public bool Next() { throw null; }
        public void KeySet(params int[] f) {} public void Sort() {} public void DSort() {} public void KeyClear() {}
        public bool Search(params string[] v) { throw null; }
        public void Choice(string mode, params string[] v) {} public void Select(sacStrLst t) {} public void ChoiceDelete() {} public void Import(sacStrLst o) {}
        public void FileName(int n, bool load) {} public void Lock(bool reload) {} public void UnLock(bool write) {}
        public void ReadSJis(string p) {} public void WriteSJis(string p) {}
    }
}
