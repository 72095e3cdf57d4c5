/*
 * Loads rows for selection lists and adds display columns computed in the DataTable. The personnel
 * class picks a where clause by scope or by an id to include, joins each person's group name and
 * supervisor name, and adds name columns. The course class adds a title marked when the course is
 * inactive. The hierarchy base loads a self-referencing table and lays it out depth-first, giving
 * each row a sort position, an indented name and its full path; its two subclasses bind it to
 * personnel groups and course categories.
 */
using System;
using System.Data;
using System.Linq;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.BLL.SelectionFields
{
    public class PersonnelSelectionValues : Personnel
    {
        public void Load(PersonnelScope scope)
        {
            var active = "p.\"Status_ID\" = " + (int)Status.Active;
            // Any scope not listed falls to 1 = 1 and loads every person.
            load(scope switch
            {
                PersonnelScope.AllSupervisors => "p.\"IsSupervisor\" = 1",
                PersonnelScope.AllTrainers => "p.\"IsTrainer\" = 1",
                PersonnelScope.Active => active,
                PersonnelScope.ActiveSupervisors => active + " and p.\"IsSupervisor\" = 1",
                PersonnelScope.ActiveTrainers => active + " and p.\"IsTrainer\" = 1",
                _ => "1 = 1"
            });
        }

        // active trainers/supervisors plus the person already chosen
        public bool LoadActiveTrainers(int includeId) => load($"(p.\"Status_ID\" = {(int)Status.Active} and p.\"IsTrainer\" = 1) or p.\"PersonnelID\" = {includeId}");

        /// <summary>
        /// The filter reads (active and supervisor) or that id, so the person with includeId is
        /// listed even when inactive; an id that matches no row adds nothing.
        /// </summary>
        public bool LoadActiveSupervisors(int includeId) => load($"(p.\"Status_ID\" = {(int)Status.Active} and p.\"IsSupervisor\" = 1) or p.\"PersonnelID\" = {includeId}");

        private bool load(string where)
        {
            // The left joins keep people who have no group or no supervisor. For them the group
            // name is null, and SUPERVISORNAME is null too because concatenating with null yields
            // null.
            var found = LoadFromRawSql("select p.*, g.\"PersonnelGroupName\", s.\"LastName\" || ', ' || s.\"FirstName\" as \"SUPERVISORNAME\" from \"Personnel\" p" +
                " left join \"PersonnelGroups\" g on g.\"PersonnelGroupID\" = p.\"PersonnelGroup_ID\" left join \"Personnel\" s on s.\"PersonnelID\" = p.\"SUPERVISOR_ID\" where " + where);
            AddPersonnelNameAndNumberColumn("PersonnelNameAndNumber");
            AddSortColumn();
            var t = DefaultView.Table;
            // The expression columns are added only when the table lacks them. A missing name part
            // becomes empty, so a person with no first name shows as 'Smith, '.
            if (!t.Columns.Contains("PersonnelName"))
            {
                t.Columns.Add("PersonnelName", typeof(string), "IsNull(LastName, '') + ', ' + IsNull(FirstName, '')");
                t.Columns.Add("FIRSTANDLAST", typeof(string), "IsNull(FirstName, '') + ' ' + IsNull(LastName, '')");
            }
            return found;
        }
    }

    public class CourseSelectionValues : Courses
    {
        public void AddStatusAndSortColumns()
        {
            AddCourseTitleAndNumberColumn("CourseTitleAndNumberWithStatus");
            AddSortColumn();
            // Inactive courses show '[Inactive] ' before the title, and a null title becomes
            // empty.
            if (!DefaultView.Table.Columns.Contains("CourseTitleWithStatus"))
                DefaultView.Table.Columns.Add("CourseTitleWithStatus", typeof(string),
                    "iif(Status_ID = " + (int)Status.Inactive + ", '[Inactive] ' + IsNull(CourseTitle, ''), IsNull(CourseTitle, ''))");
        }
    }

    /// <summary>A tree table as rows in tree order: id, indented name, PARENTID, SORTORDER and HIERARCHY ("A >> B").</summary>
    public abstract class HierarchySelectionValues : FirebirdSqlEntity
    {
        private readonly string sql, idColumn, nameColumn;
        private int order;

        protected HierarchySelectionValues(string table, string id, string name, string parent, string idColumn, string nameColumn)
        {
            ConnectionString = TelreRoDatabase.ConnectionString;
            // The aliases are unquoted, so Firebird upper-cases them. The subclasses pass
            // upper-case aliases, which keeps them equal to the DataTable column names used below.
            sql = $"select \"{id}\" as {idColumn}, \"{name}\" as {nameColumn}, \"{parent}\" as PARENTID from \"{table}\"";
            this.idColumn = idColumn;
            this.nameColumn = nameColumn;
        }

        public new DataRow DataRow => base.DataRow;

        public void Load()
        {
            LoadFromRawSql(sql);
            var t = DefaultView.Table;
            t.Columns.Add("SORTORDER", typeof(int));
            t.Columns.Add("HIERARCHY", typeof(string));
            order = 0;
            // A row is a root when its parent is null, is the row itself, or is not in the table.
            // Roots are taken in table order and collected in full before add starts changing
            // rows.
            var roots = t.Select().Where(r => r["PARENTID"] is DBNull || r["PARENTID"].Equals(r[idColumn]) || t.Select($"{idColumn} = {r["PARENTID"]}").Length == 0);
            foreach (var root in roots.ToList())
                add(t, root, null, 0);
            // SORTORDER holds the depth-first position, so each parent lists just before its
            // children. For example, root A with children C and B gives A 0, B 1, C 2, with B's
            // HIERARCHY set to 'A >> B' and its name indented five spaces.
            Sort = "SORTORDER";
        }

        private void add(DataTable t, DataRow row, string path, int depth)
        {
            var name = row[nameColumn].ToString();
            path = path == null ? name : path + " >> " + name;
            row["SORTORDER"] = order++;
            row["HIERARCHY"] = path;
            // The path is built from the plain name before this line pads it with five spaces per
            // level, so HIERARCHY carries no padding.
            row[nameColumn] = new string(' ', 5 * depth) + name;
            // Children come sorted by name, and a row that names itself as parent is excluded so
            // that it does not recurse into itself.
            foreach (DataRow child in t.Select($"PARENTID = {row[idColumn]} AND {idColumn} <> {row[idColumn]}", nameColumn))
                add(t, child, path, depth + 1);
        }
    }

    public class PersonnelGroupsSelectionValues : HierarchySelectionValues
    {
        public PersonnelGroupsSelectionValues() : base("PersonnelGroups", "PersonnelGroupID", "PersonnelGroupName", "ParentPersonnelGroup_ID", "CHILDGROUPID", "PERSONNELGROUPNAME") { }
    }

    public class CourseCategorySelectionValues : HierarchySelectionValues
    {
        public CourseCategorySelectionValues() : base("CourseCategory", "CourseCategoryID", "CourseCategoryName", "ParentCourseCategory_ID", "CHILDCATEGORYID", "CATEGORYNAME") { }
    }
}
