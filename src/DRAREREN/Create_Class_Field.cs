/*
 * Describes one property for the class generator, and DataDescription turns Group into declaration
 * brackets.
 */
using System;

namespace DRAREREN
{
  // 类的一个属性
  public class Create_Class_Field {
    public string Name="";
    public string Datatype="";
    // 数组维数,0为非数组
    public int Group=0;
    public bool MethodGet=true;
    public bool MethodSet=true;
    public bool MethodIndex=false;
    public bool TypeOfStatic=false;
    public string Summary="";
    // 声明的类型,如 int[,]
    public string DataDescription {
      get {
        if(Group>0) {
          // Group 3 gives two commas: "int[,,]".
          return Datatype+"["+new string(',',Group-1)+"]";
        }
        return Datatype;
      }
    }
  }
}
