/*
 * Marks a class with an order number and a task type, so startup code can read the mark with
 * GeTaskSortAttribute, sort by OrderNumber and build each task with CreateInstance.
 */
using System;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 程序初始化顺序排序标记
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TaskSortAttribute : Attribute
    {
        public int OrderNumber { get; }

        public string TaskDesc { get; set; }

        /// <summary>
        /// 具体任务执行类型
        /// </summary>
        public Type TaskType { get; }

        /// <summary>
        /// 反射
        /// </summary>
        /// <param name="objects"> 可变参数[参数]</param>
        /// <returns></returns>
        public InitTaskBase CreateInstance(object[] objects)
        {
            // Activator picks the TaskType constructor that matches the given arguments and throws
            // when none does; a type that isn't an InitTaskBase fails at the cast.
            if (TaskType != null)
                return (InitTaskBase)Activator.CreateInstance(TaskType, objects);
            return null;
        }

        /// <summary>
        /// 程序初始化顺序标记
        /// </summary>
        /// <param name="orderNumber">初始化任务执行顺序，越小越先执行</param>
        /// <param name="taskType">任务执行指定实现了initTaskBase的类，可从IocContainer容器中获取出对象可直接强转</param>
        public TaskSortAttribute(int orderNumber, Type taskType)
        {
            this.OrderNumber = orderNumber;
            this.TaskType = taskType;
        }

        /// <summary>
        /// 获取特性标记数据
        /// </summary>
        /// <param name="targetType"></param>
        /// <returns></returns>
        public static TaskSortAttribute GeTaskSortAttribute(Type targetType)
        {
            TaskSortAttribute attr = null;
            // Inherited marks count too. AllowMultiple is left false, so at most one mark is
            // found, and a class without the mark gets null.
            object[] attributes = targetType.GetCustomAttributes(typeof(TaskSortAttribute), true);
            if (attributes.Length > 0)
            {
                attr = (TaskSortAttribute)attributes[0];
            }
            return attr;
        }
    }
}
