/*
 * Reads one custom attribute of type T from the named public property of an object's runtime type,
 * returning null when that property carries none; inherited attributes are ignored.
 */
using ProjectManageApp.Domain;
using System;
using System.Linq;

namespace ProjectManageApp.Data.Infrastructure
{
    //获取entity字段的描述信息的扩展
    public static class InstanceExtension
    {
        public static T GetAttributeFrom<T>(this object instance, string propertyName) where T : Attribute
        {
            //定义属性类型
            Type attrType = typeof(T);
            //定义对象
            var property = instance.GetType().GetProperty(propertyName);
            //返回属性类型的属性
            return (T)property.GetCustomAttributes(attrType, false).FirstOrDefault();
        }
    }
}
