/*
 * Checks that specifications over tBaseOperator combine into one expression that can be compiled
 * and run in memory. Matches compiles SatisfiedBy and applies it to a single entity, so no
 * database is involved. One test folds lists of specifications with SetAndSpec; the other combines
 * them with And and with the &, |, &&, || and ! operators.
 */
using System.Collections.Generic;
using ProjectManageApp.Data.Specification;
using ProjectManageApp.Domain;
using Xunit;

namespace ProjectManageApp.Tests
{
    public class SpecificationTests
    {
        private static bool Matches(ISpecification<tBaseOperator> spec, tBaseOperator op)
        {
            // Compiling turns the combined expression tree into a delegate that is run against the
            // one object.
            return spec.SatisfiedBy().Compile()(op);
        }

        [Fact]
        public void SetAndSpec_folds_one_two_and_several_entries_into_one_and()
        {
            tBaseOperator op = new tBaseOperator { sName = "张三", sLoginName = "zhangsan", bValid = true };
            var always = new DirectSpecification<tBaseOperator>(a => true);
            var name = new DirectSpecification<tBaseOperator>(a => a.sName.Contains("张"));
            var login = new DirectSpecification<tBaseOperator>(a => a.sLoginName == "lisi");

            // Lists of one, two, three and four entries are folded. Any false entry makes the
            // result false, and repeating an entry or reordering the list does not change it.
            Assert.True(Matches(SetAndSpecification<tBaseOperator>.SetAndSpec(new List<DirectSpecification<tBaseOperator>> { always }, null), op));
            Assert.True(Matches(SetAndSpecification<tBaseOperator>.SetAndSpec(new List<DirectSpecification<tBaseOperator>> { always, name }, null), op));
            Assert.False(Matches(SetAndSpecification<tBaseOperator>.SetAndSpec(new List<DirectSpecification<tBaseOperator>> { always, name, login }, null), op));
            Assert.False(Matches(SetAndSpecification<tBaseOperator>.SetAndSpec(new List<DirectSpecification<tBaseOperator>> { name, always, login, always }, null), op));
        }

        [Fact]
        public void Operators_and_the_And_extension_compose_through_the_expression_builder()
        {
            tBaseOperator op = new tBaseOperator { sName = "张三", bValid = false };
            var valid = new DirectSpecification<tBaseOperator>(a => a.bValid);
            var name = new DirectSpecification<tBaseOperator>(a => a.sName == "张三");

            // Here bValid is false and the name matches. And and && therefore fail while | and ||
            // pass; ! negates the valid check, so the & with the name holds.
            Assert.False(Matches(valid.And(name), op));
            Assert.True(Matches(valid | name, op));
            Assert.True(Matches(valid || name, op));
            Assert.False(Matches(valid && name, op));
            Assert.True(Matches(!valid & name, op));
        }
    }
}
