/*
 * Builds a sort on an IQueryable from a property name given as a string, so callers can order
 * without writing a lambda. Both methods find the property by reflection and build a tree like p
 * => p.Name. They then wrap the source expression in a call to Queryable.OrderBy or
 * OrderByDescending, and the source's provider turns that call into a new query. IncludeOrderBy
 * also accepts an underscore-joined name that reaches one level into a related property.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;


namespace ProjectManageApp.Data.Infrastructure
{
    public static class OrderByExtensions
    {
        public static IQueryable<T> OrderBy<T>(this IQueryable<T> source, string propertyName, bool ascending) where T : class
        {
            //获取类型与对象
            var type = typeof(T);
            // GetProperty matches a public property by exact, case-sensitive name; an unknown name
            // raises ArgumentException before any tree is built.
            var property = type.GetProperty(propertyName);
            if (property == null)
                throw new ArgumentException("Not Exist: " + propertyName, "propertyName");

            //创建表达式
            var parameter = Expression.Parameter(type, "p");

            var propertyAccess = Expression.MakeMemberAccess(parameter, property);
            var orderByExpression = Expression.Lambda(propertyAccess, parameter);
            var orderByExp = ascending ? "OrderBy" : "OrderByDescending";
            // The type arguments must be the entity type and the key property's type because
            // Queryable's OrderBy method is found by name; Quote keeps the lambda as an expression
            // tree so the provider can translate it.
            MethodCallExpression resultExp = Expression.Call(typeof(Queryable), orderByExp, new Type[] { type, property.PropertyType }, source.Expression, Expression.Quote(orderByExpression));

            //返回
            return source.Provider.CreateQuery<T>(resultExp);
        }

        //按属性或关联实体的属性排序，关联属性用下划线分隔，如sort="Info_Name"
        public static IQueryable<T> IncludeOrderBy<T>(this IQueryable<T> source, string sort, bool ascending) where T : class
        {
            var relatedName = string.Empty;
            var propertyName = string.Empty;
            bool isRelated = false;
            PropertyInfo firstProperty = null;
            PropertyInfo childproperty = null;

            //获取类型与对象
            var type = typeof(T);
            // Example: "Info_Name" splits into relatedName "Info" and propertyName "Name"; only
            // the first two parts are used, so "A_B_C" sorts by A.B.
            isRelated = sort.Contains("_");

            if (isRelated)
            {
                relatedName = sort.Split('_')[0];
                propertyName = sort.Split('_')[1];
                firstProperty = type.GetProperty(relatedName);
            }
            else
            {
                propertyName = sort;
                firstProperty = type.GetProperty(propertyName);
            }

            if (firstProperty == null)
                throw new ArgumentException("Not Exist: " + sort, "sort");

            //创建表达式
            var parameter = Expression.Parameter(type, "p");
            var firstpropertyAccess = Expression.MakeMemberAccess(parameter, firstProperty);
            Expression secondpropertyAccess;
            LambdaExpression orderByExpression;

            if (isRelated)
            {
                var childtype = firstProperty.PropertyType;
                childproperty = childtype.GetProperty(propertyName);
                if (childproperty == null)
                    throw new ArgumentException("Not Exist: " + sort, "sort");
                // Chains a second member access onto the first to form p => p.Info.Name, so the
                // key type passed below is the child property's type.
                secondpropertyAccess = Expression.MakeMemberAccess(firstpropertyAccess, childproperty);
                orderByExpression = Expression.Lambda(secondpropertyAccess, parameter);
            }
            else
            {
                orderByExpression = Expression.Lambda(firstpropertyAccess, parameter);
            }

            var orderByExp = ascending ? "OrderBy" : "OrderByDescending";
            MethodCallExpression resultExp = null;
            if (isRelated)
            {
                resultExp = Expression.Call(typeof(Queryable), orderByExp, new Type[] { type, childproperty.PropertyType }, source.Expression, Expression.Quote(orderByExpression));
            }
            else
            {
                resultExp = Expression.Call(typeof(Queryable), orderByExp, new Type[] { type, firstProperty.PropertyType }, source.Expression, Expression.Quote(orderByExpression));
            }

            //返回
            return source.Provider.CreateQuery<T>(resultExp);
        }
    }
}
