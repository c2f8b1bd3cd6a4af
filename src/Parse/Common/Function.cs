using System;
using System.Collections.Generic;
using System.Text;

namespace DaoLiteMappingTool.Parse.Common
{
    /// <summary>
    /// Language-neutral model of a generated method. Subclasses add the text layout in
    /// BodyAppendLine and ToCode.
    /// </summary>
    public class Function
    {
        #region function info
        protected string modifier = "public";
        protected string returnType = "";
        protected string functionName = "";

        public string Modifier
        {
            get { return modifier; }
            set { modifier = value; }
        }

        public string ReturnType
        {
            get { return returnType; }
            set { returnType = value; }
        }

        public string FunctionName
        {
            get { return functionName; }
            set { functionName = value; }
        }
        /// <summary>
        /// Parameters keep the order they were added, and that order is the order they are written
        /// out in.
        /// </summary>
        protected List<FunctionParam> param = new List<FunctionParam>();
        protected StringBuilder functionBody = new StringBuilder();

        protected string extendInfo = "";

        /// <summary>
        /// 构造函数 功能包括填充 方法名，返回类型， 修饰符
        /// </summary>
        /// <param name="modifier"></param>
        /// <param name="functionName"></param>
        /// <param name="returnType"></param>
        public Function(string modifier, string functionName, string returnType)
        {
            this.modifier = modifier;
            this.functionName = functionName;
            this.returnType = returnType;
        }
        #endregion

        #region function param
        /// <summary>
        /// 函数参数列表
        ///   对象有 Type 和 Name 属性
        /// </summary>
        public List<FunctionParam> Param
        {
            get { return param; }
        }

        /// <summary>
        /// 添加函数参数列表
        /// </summary>
        /// <param name="type"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public Function AddParam(string type, string name)
        {
            FunctionParam fp = new FunctionParam(type, name);
            this.param.Add(fp);
            // Returns this so calls can be chained.
            return this;
        }
        #endregion

        #region function body
        /// <summary>
        /// 方法体 行方式添加
        /// This method is virtual
        /// </summary>
        /// <param name="codeLine"></param>
        /// <returns></returns>
        public virtual Function BodyAppendLine(string codeLine)
        {
            // The base adds nothing; subclasses write the indented line to the body and then call
            // this to return the same instance.
            return this;
        }

        /// <summary>
        /// 方法体 直接添加代码
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public Function BodyAppend(string code)
        {
            // Added exactly as given, with no indentation or line break, unlike BodyAppendLine.
            this.functionBody.Append(code);
            return this;
        }
        #endregion

        #region function extend info
        /// <summary>
        /// 方法扩展信息 如 继承 某类型 或 实现 某接口 什么的
        /// </summary>
        public string ExtendInfo
        {
            get { return extendInfo; }
            set { extendInfo = value; }
        }
        #endregion

        #region transfor to code function
        /// <summary>
        /// This method need overrided for diff kind of generating
        /// </summary>
        /// <returns></returns>
        public virtual string ToCode()
        {
            // Thrown when a subclass has no text layout of its own.
            throw new Exception("");
        } 
        #endregion
    }
}
