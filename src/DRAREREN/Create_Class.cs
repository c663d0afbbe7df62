/*
 * Holds a class description as an ordered list of field definitions plus a class name, base type
 * and modifier, and turns it into C# source text or ListView rows, or builds it from a short text
 * notation. Text2Class parses lines into Create_Class_Field entries and stores them through Add.
 * CodeOfSharp walks the same Fields list several times to emit fields, a constructor, properties
 * and an optional indexer. ShowInListview shows one row per field. Name, Parent and Type are read
 * only while generating, so set or parse them before calling CodeOfSharp.
 */
using System;
using System.Web;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DRAREREN
{
  // 用于创建完整类的类
  public class Create_Class:IDisposable {
    // 存储基类的属性名
    public List<Create_Class_Field> Fields;
    /// <summary>
    /// Used as the generated class name, constructor name and indexer region label; Text2Class
    /// overwrites it from a '#' line.
    /// </summary>
    public string Name="Demo";
    // 定义基类Demo的父类,一般情况下为空,但并不限制
    public string Parent="";
    // 定义基类Demo的类型,一般情况下为空,但并不限制
    // 一般可能的情况: partial
    public string Type="";
    public Create_Class():base() {
      // Created here, so Fields is never null after construction; Dispose only empties it and the
      // object stays usable.
      Fields=new List<Create_Class_Field>();
    }
    public void Dispose() {
      Fields.Clear();
    }
    // 键 Fields[0]
    public Create_Class_Field this[int index] {
      get {
        // Read-only; an index outside 0..Fields.Count-1 throws ArgumentOutOfRangeException from
        // List.
        return Fields[index];
      }
    }
    // 添加属性
    public void Add(string name,string datatype) {
      // Only name and type are set; every other option keeps the default of Create_Class_Field.
      Create_Class_Field ccf=new Create_Class_Field();
      ccf.Name=name;
      ccf.Datatype=datatype;
      Fields.Add(ccf);
    }
    // 添加属性
    public void Add(Create_Class_Field cf) {
      Fields.Add(cf);
    }

    /// <summary>
    /// Builds the source in four passes over Fields (field declarations, constructor, properties,
    /// indexer), always inside the fixed namespace DEMOSPACE.
    /// </summary>
    public string CodeOfSharp() {
      int i,j,k,l,m,n;
      int gettotal=0;
      StringBuilder s=new StringBuilder();
      s.AppendLine("using System;");
      s.AppendLine("using System.Text;");
      s.AppendLine("using System.Collections;");
      s.AppendLine("using System.Collections.Generic;");
      s.AppendLine("");
      s.AppendLine("namespace DEMOSPACE");
      s.AppendLine("{");
      s.Append("    public ");
      // A modifier such as "partial" goes between "public" and "class".
      if(Type!="") {
        s.Append(" "+Type+" ");
      }
      s.Append("class "+Name);
      if(Parent!="") {
        s.Append(" : "+Parent);
      }
      s.AppendLine("");
      s.AppendLine("    {");
      s.AppendLine("        #region LOCAL VARIABLES");
      // Static fields get an inline initializer chosen by type, because the generated constructor
      // only touches instance fields; instance fields get an underscore-prefixed backing field.
      for(i=0;i<Fields.Count;i++) {
        if(Fields[i].Summary!="") {
          s.AppendLine("        // "+Fields[i].Summary+"");
        }
        if(Fields[i].TypeOfStatic) {
          // A static array is only declared as null; nothing in the generated code allocates it.
          if(Fields[i].Group>0) {
            s.AppendLine("        private static "+Fields[i].DataDescription+" "+Fields[i].Name+" = null;");
          }
          else {
            switch(Fields[i].Datatype.ToUpper()) {
            case "DOUBLE": {
              s.AppendLine("        private static "+Fields[i].DataDescription+" "+Fields[i].Name+" = 0.0;");
              break;
            }
            case "FLOAT": {
              s.AppendLine("        private static "+Fields[i].DataDescription+" "+Fields[i].Name+" = 0.0F;");
              break;
            }
            case "STRING": {
              s.AppendLine("        private static "+Fields[i].DataDescription+" "+Fields[i].Name+" =  String.Empty;");
              break;
            }
            case "CHAR": {
              s.AppendLine("        private static "+Fields[i].DataDescription+" "+Fields[i].Name+" =  '\\0';");
              break;
            }
            case "BOOL": {
              s.AppendLine("        private static "+Fields[i].DataDescription+" "+Fields[i].Name+" = false;");
              break;
            }
            default: {
              // Any other type gets 0, or null if the type is generic: "List<int>" gives "= null",
              // "int" gives "= 0".
              s.AppendLine("        private static "+Fields[i].DataDescription+" "+Fields[i].Name+" = "+(Fields[i].Datatype.Contains("<") ? "null" : "0")+";");
              break;
            }
            }
          }
        }
        else {
          // An instance array also gets one size constant per dimension, all 10: Name "grid" with
          // Group 2 gives MAX_OF_GRID_1 and MAX_OF_GRID_2, while Group 1 gives a single
          // MAX_OF_GRID.
          if(Fields[i].Group>0) {
            s.AppendLine("        private "+Fields[i].DataDescription+" _"+Fields[i].Name+" = null;");
            if(Fields[i].Group==1) {
              s.AppendLine("        private const int MAX_OF_"+Fields[i].Name.ToUpper()+" = 10;");
            }
            else {
              for(j=0;j<Fields[i].Group;j++) {
                s.AppendLine("        private const int MAX_OF_"+Fields[i].Name.ToUpper()+"_"+(j+1)+" = 10;");
              }
            }
          }
          else {
            if(Fields[i].Datatype.Contains("<")) {
              s.AppendLine("        private "+Fields[i].DataDescription+" _"+Fields[i].Name+" = null;");
            }
            else {
              s.AppendLine("        private "+Fields[i].DataDescription+" _"+Fields[i].Name+";");
            }
          }
        }
      }
      s.AppendLine("        #endregion");
      s.AppendLine("");
      s.AppendLine("        public "+Name+"()");
      s.AppendLine("        {");
      // The generated constructor allocates only instance arrays (sized by the MAX_OF constants)
      // and generic types (parameterless new); other instance fields keep their defaults.
      for(k=0;k<Fields.Count;k++) {
        if(!Fields[k].TypeOfStatic) {
          if(Fields[k].Group>0) {
            // The declaration uses DataDescription but the allocation uses Datatype, so Datatype
            // must hold the element type: "grid" of "int" with Group 2 becomes "_grid = new
            // int[MAX_OF_GRID_1,MAX_OF_GRID_2];".
            s.Append("            _"+Fields[k].Name+" = new "+Fields[k].Datatype+"[");
            if(Fields[k].Group==1) {
              s.Append("MAX_OF_"+Fields[k].Name.ToUpper());
            }
            else {
              for(l=0;l<Fields[k].Group;l++) {
                s.Append("MAX_OF_"+Fields[k].Name.ToUpper()+"_"+(l+1));
                if(l<Fields[k].Group-1) {
                  s.Append(",");
                }
              }
            }
            s.AppendLine("];");
          }
          else if(Fields[k].Datatype.Contains("<")) {
            s.AppendLine("            _"+Fields[k].Name+" = new "+Fields[k].Datatype+"();");
          }
        }
      }
      s.AppendLine("        }");
      s.AppendLine("");
      gettotal=0;
      s.AppendLine("        #region GET,SET Method of Attribute");
      // Only instance fields get a property; the setter casts value to the declared type, and
      // MethodGet and MethodSet each control one accessor.
      for(i=0;i<Fields.Count;i++) {
        if(!Fields[i].TypeOfStatic) {
          // The doc block is written only when Summary is non-empty, yet its text uses Name, not
          // Summary.
          if(Fields[i].Summary!="") {
            s.AppendLine("        /// <summary>");
            s.AppendLine("        /// GET,SET of "+Fields[i].Name+"");
            s.AppendLine("        /// </summary>");
          }
          s.AppendLine("        public "+Fields[i].DataDescription+" "+Fields[i].Name);
          s.AppendLine("        {");
          if(Fields[i].MethodSet) {
            s.AppendLine("            set { _"+Fields[i].Name+" = ("+Fields[i].DataDescription+")value; }");
          }
          if(Fields[i].MethodGet) {
            s.AppendLine("            get { return _"+Fields[i].Name+"; }");
          }
          s.AppendLine("        }");
          // gettotal counts instance fields with MethodIndex, including non-array ones; it only
          // decides whether the indexer region is written.
          if(Fields[i].MethodIndex) {
            gettotal=gettotal+1;
          }
        }
      }
      s.AppendLine("        #endregion");
      s.AppendLine("");
      if(gettotal>0) {
        s.AppendLine("        #region Indexer of "+Name);
        for(m=0;m<Fields.Count;m++) {
          if(!Fields[m].TypeOfStatic) {
            // Only array fields can become the indexer.
            if(Fields[m].Group!=0) {
              if(Fields[m].Summary!="") {
                s.AppendLine("        /// <summary>");
                s.AppendLine("        /// Define "+Fields[m].Summary+" as Indexer of "+Name+"");
                s.AppendLine("        /// </summary>");
              }
              if(Fields[m].MethodIndex) {
                if(Fields[m].Group==1) {
                  // The one-dimensional indexer range-checks against the MAX_OF constant: an
                  // out-of-range set is ignored and an out-of-range get returns default(T).
                  s.AppendLine("        public "+Fields[m].Datatype+" this[int Index]");
                  s.AppendLine("        {");
                  if(Fields[m].MethodSet) {
                    s.AppendLine("            set");
                    s.AppendLine("            {");
                    s.AppendLine("                 if(Index>=0 && Index<MAX_OF_"+Fields[m].Name.ToUpper()+") ");
                    s.AppendLine("                    _"+Fields[m].Name+"[Index] = ("+Fields[m].Datatype+")value; ");
                    s.AppendLine("             }");
                  }
                  if(Fields[m].MethodGet) {
                    s.AppendLine("            get");
                    s.AppendLine("            { ");
                    s.AppendLine("                if(Index>=0 && Index<MAX_OF_"+Fields[m].Name.ToUpper()+") ");
                    s.AppendLine("                    return _"+Fields[m].Name+"[Index]; ");
                    s.AppendLine("                else ");
                    s.AppendLine("                    return default("+Fields[m].Datatype+"); ");
                    s.AppendLine("            }");
                  }
                  s.AppendLine("        }");
                }
                else {
                  // Parameters are named Index1..IndexN; this form has no range check, so the
                  // array's own bounds apply.
                  s.Append("        public "+Fields[m].Datatype+" this[");
                  for(n=0;n<Fields[m].Group;n++) {
                    s.Append("int Index"+(n+1));
                    if(n<Fields[m].Group-1) {
                      s.Append(",");
                    }
                  }
                  s.AppendLine("]");
                  s.AppendLine("        {");
                  if(Fields[m].MethodSet) {
                    s.AppendLine("            set ");
                    s.AppendLine("            { ");
                    s.Append("            _"+Fields[m].Name+"[");
                    for(n=0;n<Fields[m].Group;n++) {
                      s.Append("Index"+(n+1));
                      if(n<Fields[m].Group-1) {
                        s.Append(",");
                      }
                    }
                    s.AppendLine("] = ("+Fields[m].Datatype+")value; ");
                    s.AppendLine("            }");
                  }
                  if(Fields[m].MethodGet) {
                    s.AppendLine("            get ");
                    s.AppendLine("            { ");
                    s.Append("                return _"+Fields[m].Name+"[");
                    for(n=0;n<Fields[m].Group;n++) {
                      s.Append("Index"+(n+1));
                      if(n<Fields[m].Group-1) {
                        s.Append(",");
                      }
                    }
                    s.AppendLine("]; ");
                    s.AppendLine("            }");
                  }
                  s.AppendLine("        }");
                }
                // This break leaves the loop after the first indexer, so at most one is emitted
                // even if several array fields set MethodIndex.
                break;
              }
            }
          }
        }
        s.AppendLine("        #endregion");
      }
      s.AppendLine("    }");
      s.AppendLine("}");
      return s.ToString();
    }
    public void ShowInListview(ListView vw) {
      // Each row holds Summary, Datatype, Name, a dimension cell, then Yes/No for get, set, index
      // and static, which is eight cells, so the ListView columns must follow that order.
      vw.Items.Clear();
      ListViewItem lvw;
      for(int i=0;i<Fields.Count;i++) {
        lvw=vw.Items.Add(Fields[i].Summary);
        lvw.SubItems.Add(Fields[i].Datatype);
        lvw.SubItems.Add(Fields[i].Name);
        if(Fields[i].Group>0) {
          // The dimension count is followed by a fixed suffix; the empty cell for non-arrays keeps
          // later columns aligned.
          lvw.SubItems.Add(""+Fields[i].Group+"维数组");
        }
        else {
          lvw.SubItems.Add("");
        }
        if(Fields[i].MethodGet) {
          lvw.SubItems.Add("Yes");
        }
        else {
          lvw.SubItems.Add("No");
        }
        if(Fields[i].MethodSet) {
          lvw.SubItems.Add("Yes");
        }
        else {
          lvw.SubItems.Add("No");
        }
        if(Fields[i].MethodIndex) {
          lvw.SubItems.Add("Yes");
        }
        else {
          lvw.SubItems.Add("No");
        }
        if(Fields[i].TypeOfStatic) {
          lvw.SubItems.Add("Yes");
        }
        else {
          lvw.SubItems.Add("No");
        }
      }
    }
    // 文本转换类型
    public void Text2Class(string src) {
      // Appends to Fields without clearing, so parsing twice accumulates fields; one '#' line sets
      // Name and every other line is one field.
      string line="";
      string[] msg=src.Split('\n');
      string[] msgline;
      Create_Class_Field cf;
      string[] dims=null;
      for(int i=0;i<msg.Length;i++) {
        // Stripping "\r" lets CRLF text split on '\n' alone.
        line=msg[i].Replace("\r","").Trim();
        // Blank lines and whole-line // comments are skipped.
        if(line!=""&&line.StartsWith("//")==false) {
          if(line.StartsWith("#")) { // 识别类名
            if(line.Contains(":")) {
              // "#Order : Base" yields Name "Order" and Parent "Base"; without a colon only '#' is
              // removed and Parent keeps its previous value.
              Name=line.Substring(0,line.IndexOf(":")).Replace("#","").Trim();
              Parent=line.Substring(line.IndexOf(":")+1).Trim();
            }
            else {
              Name=line.Replace("#","");
            }
          }
          else {
            // "int[,] grid; // cells" becomes "int [,] grid  // cells", split into "int", "[,]",
            // "grid", "", "//", "cells"; type and name must be separated by single spaces, or an
            // empty token takes their place.
            msgline=line.Replace("["," [").Replace(";"," ").Split(' ');
            cf=new Create_Class_Field();
            cf.Datatype=msgline[0];
            // Group counts the comma-separated parts of the bracket ("[]" gives 1, "[,]" gives 2),
            // and the name moves to the third token.
            if(msgline[1].StartsWith("[")) { // 识别多维数组
              // 清除空格,获取数组信息
              dims=msgline[1].Trim().Split(',');
              cf.Group=dims.Length;
              cf.Name=msgline[2];
            }
            else {
              cf.Name=msgline[1];
            }
            if(line.Contains("//")) {
              // The summary is everything after the first "//", trimmed.
              cf.Summary=line.Substring(line.IndexOf("//")+2).Trim();
            }
            this.Add(cf);
          }
        }
      }
    }
  }
}
