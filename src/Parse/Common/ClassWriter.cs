/*
 * Base for the language-specific class generators. It keeps the namespace, class name, base class
 * name and the lists of properties, functions and string constants that a subclass turns into
 * source text. AddProperty, AddFunction and ToCode throw here, so a writer works only through
 * subclasses that override them. WriteToFile calls ToCode and writes the result to a path.
 */
using System;
using System.Collections.Generic;
using System.IO;
namespace DaoLiteMappingTool.Parse.Common
{
    public class ClassWriter
    {
        #region 变量

        protected List<Property> propertys = new List<Property>();
        /// <summary>
        /// The dictionary is public and keyed by constant name, so a name can appear only once. The
        /// C# writer emits these entries, while the PHP writer's ToCode does not read them.
        /// </summary>
        public Dictionary<string, string> Constes = new Dictionary<string, string>();
        protected string namespaceString = "";
        protected string className = "";
        protected List<Function> functions = new List<Function>();
        /// <summary>
        /// An empty string means no base class. Subclasses compare against "", so a null here is
        /// not treated as empty.
        /// </summary>
        protected string extends = "";
        #endregion
        #region 属性


        public List<Property> Propertys
        {
            get
            {
                return propertys;
            }
        }
        /// <summary>
        /// 命名空间字符串
        /// </summary>
        public string NamespaceString
        {
            get { return namespaceString; }
            set { namespaceString = value; }
        }
        /// <summary>
        /// 类名
        /// </summary>
        public string ClassName
        {
            get { return className; }
            set { className = value; }
        }

        /// <summary>
        /// 函数
        /// </summary>
        public List<Function> Functions
        {
            get { return functions; }
        }

        /// <summary>
        /// 继承类名
        /// </summary>
        public string Extends
        {
            get { return extends; }
            set { extends = value; }
        }
        #endregion    
        #region 方法
        /// <summary>
        /// 返回属性对象
        /// </summary>
        public virtual Property AddProperty(string type,string fieldName)
        {
            throw new Exception("");
        }


        /// <summary>
        /// 返回函数对象
        /// </summary>
        public virtual Function AddFunction(string modifier, string functionName,string returnType)
        {
            throw new Exception("");
        }
        #endregion
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="nameSpaceName">命名空间名</param>
        /// <param name="className">类名</param>
        /// <param name="extends">继承类名</param>
        protected ClassWriter(string nameSpaceName,string className, string extends)
        {
            this.namespaceString = nameSpaceName;
            this.className = className;
            this.extends = extends;
        }

        public virtual string ToCode()
        {
            throw new Exception("Not Exists!");
        }

        public void WriteToFile(string path)
        {
            // File.WriteAllText replaces any existing file at the path with the generated text.
            File.WriteAllText(path, this.ToCode());
        }

    }
}
