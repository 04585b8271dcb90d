/*
 * Generic Entity Framework repository base. A derived repository passes in an IDatabaseFactory,
 * and the constructor resolves the context once through the lazy DataContext property and captures
 * the entity set. Later members work on that same context and set. Add, Update and Delete only
 * change tracking state, and the two log-info methods read that state back, so they must run after
 * Update or Delete and before the context saves or discards the changes. Query helpers build LINQ
 * over the set from a specification, include paths and ordering. The raw-SQL helpers check the
 * order fragments, then wrap the caller's SQL in count, ROW_NUMBER paging and ORDER BY clauses.
 */
using ProjectManageApp.Data.Specification;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using System.Text.RegularExpressions;

namespace ProjectManageApp.Data.Infrastructure
{
    public abstract class RepositoryBase<T> where T : class 
    {
        #region Private fields

        /// <summary>
        /// Cached context, filled by the first DataContext read. The constructor makes that read,
        /// so after construction the methods that use this field directly see the context the
        /// factory returned.
        /// </summary>
        private BaseContext dataContext;
        /// <summary>
        /// Set for T taken from that context in the constructor; the CRUD and LINQ query methods go
        /// through it.
        /// </summary>
        private readonly IDbSet<T> dbset;

        #endregion

        /// <summary>
        /// Order matters: DatabaseFactory must be assigned before DataContext is read, because the
        /// getter calls DatabaseFactory.Get() on first use.
        /// </summary>
        protected RepositoryBase( IDatabaseFactory databaseFactory )
        {
            DatabaseFactory = databaseFactory;
            dbset = DataContext.Set<T>();
        }

        #region Properties

        protected IDatabaseFactory DatabaseFactory { get; private set; }

        protected BaseContext DataContext
        {
            // Asks the factory only on the first read and keeps the result, so later reads return
            // the same context.
            get { return dataContext ?? ( dataContext = DatabaseFactory.Get() ); }
        }

        /// <summary>
        /// IQueryable的实体集合实例
        /// </summary>
        public IQueryable<T> Entities
        {
            // Returns the set itself as an unexecuted query, so callers can compose filters that
            // run in the database.
            get { return this.dbset; }
        }

        #endregion

        #region 实现

        /// <summary>
        /// 添加实体到仓储中
        /// </summary>
        /// <param name="entity">实体</param>
        public virtual void Add( T entity )
        {
            // Only marks the entity Added in the context; nothing is written until the context
            // saves.
            dbset.Add( entity );
        }

        /// <summary>
        /// 更新实体
        /// </summary>
        /// <param name="entity">实体</param>
        public virtual void Update( T entity )
        {
            // Attach throws if the context already tracks another instance with the same key.
            // Setting the state to Modified marks every property modified, so the whole row is
            // updated and a later GetModifiedOperatorLogInfo lists each Display-annotated
            // property.
            dbset.Attach( entity );
            dataContext.Entry( entity ).State = EntityState.Modified;
        }

        /// <summary>
        /// 获取被更改实体的属性，拼接成字符串
        /// </summary>
        /// <param name="entity">实体</param>
        public string GetModifiedOperatorLogInfo(T entity)
        {
            // Builds comma-joined DisplayName(old->new) pairs only for properties that are both
            // flagged modified and carry a DisplayAttribute, skipping unannotated changes.
            // Example: Title changed from A to B and Status from 1 to 2 gives
            // Title(A->B),Status(1->2). Returns an empty string when the entity is not in the
            // Modified state.
            string result = string.Empty;
            ///判断是否修改
            if (this.DataContext.Entry(entity).State == EntityState.Modified)
            {
                // Property names come from the entry's original-value snapshot.
                List<string> propertys = this.DataContext.Entry(entity).OriginalValues.PropertyNames.ToList();
                foreach (var propertyName in propertys)
                {
                    if ( this.DataContext.Entry( entity ).Property( propertyName ).IsModified )
                    {
                        // Null original or current values become empty strings, e.g. a title
                        // cleared to null shows as Title(A->).
                        string old = this.DataContext.Entry(entity).Property(propertyName).OriginalValue == null ? string.Empty : this.DataContext.Entry(entity).Property(propertyName).OriginalValue.ToString();
                        string newValue = this.DataContext.Entry( entity ).Property( propertyName ).CurrentValue == null ? string.Empty : this.DataContext.Entry( entity ).Property( propertyName ).CurrentValue.ToString();
                        /////判断实体属性是否进行了[Display(Name="")]标注
                        if (entity.GetAttributeFrom<DisplayAttribute>(propertyName) != null)
                        {
                            string propertyCName = entity.GetAttributeFrom<DisplayAttribute>(propertyName).Name;
                            result += propertyCName + "(" + old + "->" + newValue + "),";
                        }
                    }
                }
            }
            ///去掉最后一个“，”
            if (result.Count() > 0)
            {
                // Drops the trailing comma left by the last appended pair.
                result = result.Substring(0, result.Length - 1);
            }
            return result;
        }

        /// <summary>
        /// 标记指定实体为待删除状态
        /// </summary>
        /// <param name="entity">实体</param>
        public virtual void Delete( T entity )
        {
            // Marks the entity Deleted; GetDeletedOperatorLogInfo reads that state afterwards.
            dbset.Remove( entity );
        }
        /// <summary>
        /// 删除指定条件实体集合
        /// </summary>
        /// <param name="where"></param>
        public virtual void Delete( Expression<Func<T, bool>> where )
        {
            // Matching rows are loaded from the database first, then each is marked for removal;
            // an empty match removes nothing.
            IEnumerable<T> objects = dbset.Where( where ).AsEnumerable();
            foreach ( T obj in objects )
                dbset.Remove( obj );
        }

        /// <summary>
        ///  获取被删除实体的属性，拼接成字符串
        /// </summary>
        /// <param name="entity">实体</param>
        public string GetDeletedOperatorLogInfo(T entity)
        {
            // Lists DisplayName(value) for each Display-annotated property of an entity in the
            // Deleted state, e.g. Title(A),Status(1); returns an empty string otherwise.
            string result = string.Empty;
            ///判断是否删除
            if (this.DataContext.Entry(entity).State == EntityState.Deleted)
            {
                List<string> propertys = this.DataContext.Entry(entity).OriginalValues.PropertyNames.ToList();
                foreach (var propertyName in propertys)
                {

                    string old = this.DataContext.Entry(entity).Property(propertyName).OriginalValue == null ? string.Empty : this.DataContext.Entry(entity).Property(propertyName).OriginalValue.ToString();
                    
                        ///判断实体属性是否进行了[Display(Name="")]标注
                        if (entity.GetAttributeFrom<DisplayAttribute>(propertyName) != null)
                        {
                            string propertyCName = entity.GetAttributeFrom<DisplayAttribute>(propertyName).Name;
                            // Display names equal to the literal 主键, or containing the
                            // case-sensitive substring ID, are left out of the log.
                            if (propertyCName != "主键" && !propertyCName.Contains("ID"))
                            {
                                result += propertyCName + "(" + old + "),";
                            }
                        }
                    
                }
            }
            ///去掉最后一个“，”
            if (result.Count() > 0)
            {
                // Drops the trailing comma left by the last appended pair.
                result = result.Substring(0, result.Length - 1);
            }
            return result;
        }
        /// <summary>
        /// 根据主键Long类型。返回实体信息
        /// </summary>
        public virtual T GetById( long id )
        {
            // Find checks entities the context already tracks before querying, and returns null
            // when no row has this key; T's key type must match long.
            return dbset.Find( id );
        }

        /// <summary>
        /// 根据主键Guid类型。返回实体信息
        /// </summary>
        public virtual T GetById( string id )
        {
            // Same lookup for string keys; the overload is chosen by the argument's static type.
            return dbset.Find( id );
        }

        /// <summary>
        /// 获取仓储中所有的实体集合 
        /// </summary>
        /// <returns>返回实体集合</returns>
        public virtual IEnumerable<T> GetAll()
        {
            // Loads the whole table into a list in one query.
            return dbset.ToList();
        }

        /// <summary>
        /// 查找符合条件实体集合
        /// </summary>
        /// <param name="where">过滤条件</param>
        /// <returns>返回实体集合</returns>
        public virtual IEnumerable<T> GetMany( Expression<Func<T, bool>> @where )
        {
            // The filter is translated to SQL and the results are loaded immediately.
            return dbset.Where( where ).ToList();
        }
        /// <summary>
        /// 查找符合条件实体集合
        /// </summary>
        /// <param name="where">过滤条件</param>
        /// <returns>返回实体</returns>
        public T Get( Expression<Func<T, bool>> @where )
        {
            // Returns the first match in database order, or null when nothing matches.
            return dbset.Where( where ).FirstOrDefault();
        }
        #region 数据访问公共方法
        /// <summary>
        /// 获取实体集合（规约用法查询数据）
        /// </summary>
        /// <param name="spec">过滤条件</param>
        /// <param name="includeProperties">包含的表</param>
        /// <param name="orderBy">排序字段集合</param>
        /// <param name="descending">是否降序</param>
        /// <returns></returns>
        public IEnumerable<T> GetEntitys<S>( ISpecification<T> spec, string includeProperties = null, Expression<Func<T, S>> orderBy = null, bool descending = false)
        {
            //included properties can be comma-delimited
            var result = dbset.Where(spec.SatisfiedBy());
            // Include paths are comma-separated and empty entries are dropped, so
            // Orders,,Orders.Lines adds two includes; a null or empty string skips this step.
            if (!String.IsNullOrEmpty(includeProperties))
            {
                string[] rgProperties = includeProperties.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var includeProperty in rgProperties)
                {
                    result = result.Include(includeProperty);
                }
            }
            // Without orderBy the rows come in whatever order the database returns.
            if (orderBy != null)
            {
                result = descending
                             ? result.OrderByDescending(orderBy)
                             : result.OrderBy(orderBy);
            }
            // AsEnumerable does not run the query; it runs each time the result is enumerated.
            return result.AsEnumerable();
        }
        /// <summary>
        /// 获取实体集合（规约用法查询数据，分页）
        /// </summary>
        /// <param name="spec">过滤条件</param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="total">记录数</param>
        /// <param name="includeProperties">包含的表</param>
        /// <param name="orderBy">排序字段集合</param>
        /// <param name="descending">是否降序</param>
        /// <returns></returns>
        public IEnumerable<T> GetPagedList<S>( ISpecification<T> spec, int pageIndex, int pageSize, out long total, string includeProperties = null, Expression<Func<T, S>> orderBy = null, bool descending = false)
        {
            //included properties can be comma-delimited
            var result = dbset.Where(spec.SatisfiedBy());
            if (!String.IsNullOrEmpty(includeProperties))
            {
                string[] rgProperties = includeProperties.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var includeProperty in rgProperties)
                {
                    result = result.Include(includeProperty);
                }
            }
            // Counted before ordering and paging, so total is the number of all matching rows, not
            // the size of this page.
            total = result.Count();
            if (orderBy != null)
            {
                result = descending
                             ? result.OrderByDescending(orderBy)
                             : result.OrderBy(orderBy);
            }
            // pageIndex is 1-based: pageIndex 3 with pageSize 20 skips 40 rows and returns rows
            // 41–60. Entity Framework accepts Skip only on an ordered query, so callers need to
            // pass orderBy.
            return result.Skip((pageIndex - 1) * pageSize).Take(pageSize).AsEnumerable();
        }
        /// <summary>
        /// 获取实体集合（规约用法查询数据，分页）
        /// </summary>
        /// <param name="spec">过滤条件</param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="total">记录数</param>
        /// <param name="includeProperties">包含的表</param>
        /// <param name="orderBy">排序字段集合</param>
        /// <param name="descending">是否降序</param>
        /// <returns></returns>
        public IEnumerable<T> GetPagedList( ISpecification<T> spec, int pageIndex, int pageSize, out long total, string includeProperties = null, string orderBy = null, bool descending = false)
        {
            //included properties can be comma-delimited
            var result = dbset.Where(spec.SatisfiedBy());
            if (!String.IsNullOrEmpty(includeProperties))
            {
                string[] rgProperties = includeProperties.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var includeProperty in rgProperties)
                {
                    result = result.Include(includeProperty);
                }
            }
            // Counted after filtering and includes but before ordering and paging.
            total = result.Count();
            if (orderBy != null)
            {
                // The IncludeOrderBy extension builds the ordering from the property-name string.
                result = result.IncludeOrderBy(orderBy,descending);
            }
            // Same 1-based paging as the generic overload: Skip((pageIndex-1)*pageSize) then
            // Take(pageSize).
            return result.Skip((pageIndex - 1) * pageSize).Take(pageSize).AsEnumerable();
        }
        #endregion

        #region 执行sql语句操作方法
        /// <summary>
        /// 执行sql语句方法（Command）
        /// </summary>
        /// <param name="sql">执行的sql语句</param>
        /// <param name="parameters">参数</param>
        /// <returns>返回影响行数</returns>
        public int ExecuteSqlCommand(string sql, params object[] parameters)
        {
            // Uses the context cached at construction and returns the affected-row count reported
            // by the database.
            return dataContext.Database.ExecuteSqlCommand(sql, parameters);
        }
        /// <summary>
        /// 执行sql语句方法（Query，适用于针对第一列的查询）。
        /// </summary>
        /// <param name="sql">执行的sql语句</param>
        /// <param name="parameters">参数</param>
        /// <returns></returns>
        public IEnumerable<T> SqlQuery(string sql, params object[] parameters)
        {
            // Rows are mapped onto T by column name and are not tracked by the context.
            return dataContext.Database.SqlQuery<T>(sql, parameters);
        }
        /// <summary>
        /// 执行sql语句方法（Query）[table名字和model类的名字必须一致]
        /// </summary>
        /// <param name="sql">执行的sql语句</param>
        /// <param name="parameters">参数</param>
        /// <returns></returns>
        public IEnumerable SqlQuery(Type type, string sql, params object[] parameters)
        {
            // Non-generic form: the element type is chosen at run time and rows come back as
            // untyped objects.
            return dataContext.Database.SqlQuery(type, sql, parameters);
        }

        /// <summary>
        /// 执行sql语句方法（Query）[table名字和model类的名字必须一致]
        /// </summary>
        /// <param name="sql">执行的sql语句</param>
        /// <param name="isPage">是否分页，true：是；false：否</param>
        /// <param name="orderBy">排序字段</param>
        /// <param name="descending">排序方式</param>
        /// <param name="total">输出记录总数</param>
        /// <param name="pageIndex">分页用-第几页 注：当isPage为false时不启用</param>
        /// <param name="pageSize">分页用-每页显示记录数 注：当isPage为false时不启用</param>
        /// <param name="parameters">参数</param>
        /// <returns></returns>
        public IEnumerable SqlQuery(Type type,int pageIndex,int pageSize,out long total,string orderBy,string descending,string sql, bool isPage,params object[] parameters)
        {
            // Both order fragments are checked first because they are concatenated into the SQL
            // text rather than sent as parameters.
            orderBy = CheckSqlOrderPart(orderBy);
            descending = CheckSqlOrderPart(descending);
            /////查询sql
            string sqlQuery = string.Empty;
            /////查询记录总数sql
            string sqlQueryCount = string.Empty;
            if (isPage)
            {
                // The caller's SQL becomes a derived table, so it must be a single SELECT that is
                // valid inside FROM (...).
                sqlQueryCount = "select count(*) from (" + sql + " ) temp1 ";

                // The same parameters go to both the count query and the page query.
                total = dataContext.Database.SqlQueryCount(sqlQueryCount, parameters);
                // Paging example: pageSize 10 and pageIndex 3 give RowNumber > 10*(3-1) = 20 with
                // TOP 10, i.e. rows 21–30 in the chosen order.
                sqlQuery = @"SELECT TOP " + pageSize + " * FROM (SELECT ROW_NUMBER() OVER (ORDER BY " + orderBy + " "+ descending + ") AS RowNumber,* " + @"
                         FROM (" + sql + " ) Temp1 ) Temp2 WHERE RowNumber > "+ pageSize + "*("+pageIndex+"-1) ORDER BY " + orderBy + "  " + descending;
            }
            else
            {
                // No count is run when isPage is false; total is reported as 0, not as the row
                // count.
                total = 0;
                // ORDER BY is emitted in both branches, so orderBy must name at least one column;
                // descending may be empty or ASC/DESC.
                sqlQuery = "SELECT * FROM (" + sql + " ) Temp1 ORDER BY " + orderBy + "  " + descending;
            }
            return dataContext.Database.SqlQuery(type, sqlQuery, parameters);
        }
        /// <summary>
        /// 执行sql语句方法（Query）[table名字和model类的名字必须一致]
        /// </summary>
        /// <param name="sql">执行的sql语句</param>
        /// <param name="isPage">是否分页，true：是；false：否</param>
        /// <param name="orderBy">排序字段</param>
        /// <param name="descending">排序方式</param>
        /// <param name="total">输出记录总数</param>
        /// <param name="pageIndex">分页用-第几页 注：当isPage为false时不启用</param>
        /// <param name="pageSize">分页用-每页显示记录数 注：当isPage为false时不启用</param>
        /// <param name="parameters">参数</param>
        /// <returns></returns>
        public IEnumerable<object> SqlQueryForDynamic(int pageIndex, int pageSize, out long total, string orderBy, string descending, string sql, bool isPage, params object[] parameters)
        {
            orderBy = CheckSqlOrderPart(orderBy);
            descending = CheckSqlOrderPart(descending);
            /////查询sql
            string sqlQuery = string.Empty;
            /////查询记录总数sql
            string sqlQueryCount = string.Empty;

            // Stays null if the dynamic query helper returns null.
            IEnumerable<object> iResult = null;
            if (isPage)
            {
                sqlQueryCount = "select count(*) from (" + sql + " ) temp1 ";

                // Same count query and shared parameters as the typed overload.
                total = dataContext.Database.SqlQueryCount(sqlQueryCount, parameters);
                sqlQuery = @"SELECT TOP " + pageSize + " * FROM (SELECT ROW_NUMBER() OVER (ORDER BY " + orderBy + " " + descending + ") AS RowNumber,* " + @"
                         FROM (" + sql + " ) Temp1 ) Temp2 WHERE RowNumber > " + pageSize + "*(" + pageIndex + "-1) ORDER BY " + orderBy + "  " + descending;
            }
            else
            {
                total = 0;
                sqlQuery = "SELECT * FROM (" + sql + " ) Temp1 ORDER BY " + orderBy + "  " + descending;
            }
            // Runs the paged or plain SQL through the SqlQueryForDynamic extension instead of
            // mapping to a given type.
            IEnumerable enumerable = dataContext.Database.SqlQueryForDynamic(sqlQuery, parameters);
            if (enumerable != null)
            {
                // Cast only wraps the sequence; rows are read when the result is enumerated.
                iResult = enumerable.Cast<object>();
            }
            return iResult;
        }

        /// <summary>
        /// 校验排序字段与排序方式，只允许字段名、点、方括号、逗号和空格
        /// </summary>
        private static string CheckSqlOrderPart(string value)
        {
            // Null or empty passes unchanged. Otherwise only word characters, dots, square
            // brackets, commas and whitespace are allowed: [Name] DESC, t.Id passes, while Id;
            // throws ArgumentException.
            if (!string.IsNullOrEmpty(value) && !Regex.IsMatch(value, @"^[\w\.\[\],\s]*$"))
            {
                throw new ArgumentException("Invalid order clause.");
            }
            return value;
        }
        #endregion
        #endregion
    }
}
