/*
 * Checks Fortran77_C.Execute, which turns a fixed-form Fortran 77 subroutine into a C# method.
 * With the first argument at 100 the Source sample is converted; at 2 it is refused, and every
 * refusal is a string starting with "!". The tests look for translated constructs: DO loops as
 * for, IF..ELSE, computed GOTO as switch, and intrinsics mapped to Math. They then compile the
 * output inside a wrapper class, so it must also balance braces and declare each variable once.
 */
using System.CodeDom.Compiler;
using System.Linq;
using DRAREREN;
using Xunit;

namespace DRAREREN.Tests
{
    public class Fortran77Tests
    {
        /// <summary>
        /// In fixed form, "C" in column 1 marks a comment, labels sit in columns 1 to 5, and
        /// statements start in column 7.
        /// </summary>
        private const string Source =
            "C     SUMS THE ROOTS OF A\n" +
            "      SUBROUTINE CALC(N, K, A, S)\n" +
            "      INTEGER N, K, I\n" +
            "      REAL A(10), S\n" +
            "      S = 0.0\n" +
            "      DO 10 I = 1, N\n" +
            "         S = S + SQRT(A(I))\n" +
            "   10 CONTINUE\n" +
            "      IF (S .GT. 100.0) THEN\n" +
            "         S = 100.0\n" +
            "      ELSE\n" +
            "         S = ABS(S)\n" +
            "      ENDIF\n" +
            "      GOTO (20, 30) K\n" +
            "   20 S = S * 2.0\n" +
            "      GOTO 40\n" +
            "   30 S = S / 2.0\n" +
            "   40 CONTINUE\n" +
            "      CALL SHOW(S)\n" +
            "      END\n";

        [Fact]
        public void SubroutineBecomesCSharpMethod()
        {
            string cs = new Fortran77_C().Execute(100, Source);

            Assert.Contains("// SUMS THE ROOTS OF A", cs);
            Assert.Contains("public void CALC(int N,int K,double[] A,double S)", cs);
            Assert.Contains("for(I=1; I<=N; I++) {", cs);
            Assert.Contains("S = S + Math.Sqrt(A[I]);", cs);
            // .GT. is replaced by > with blanks kept around it.
            Assert.Contains("if(S  >  100.0)  {", cs);
            Assert.Contains("else {", cs);
            Assert.Contains("S = Math.Abs(S);", cs);
            // GOTO (20, 30) K becomes a switch on K, whose cases 1 and 2 are the positions of the
            // labels in the list.
            Assert.Contains("switch(K) {", cs);
            Assert.Matches(@"case 1:\s+S = S \* 2\.0;", cs);
            Assert.Matches(@"case 2:\s+S = S / 2\.0;", cs);
            // The GOTO 40 that skips the second branch becomes break.
            Assert.Contains("break;", cs);
            Assert.Contains("SHOW(S);", cs);
            Assert.DoesNotContain("GOTO", cs);
            // Equal brace counts show that every opened block is closed.
            Assert.Equal(Count(cs, '{'), Count(cs, '}'));

            // arguments and the declared counter are declared once; the switch's last case ends with break
            string unit = "using System;\npublic class Calc {\nvoid SHOW(double s) { }\n" + cs + "\n}\n";
            // The wrapper supplies SHOW so that the translated CALL has a method to bind to.
            CompilerResults cr = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(new CompilerParameters(), unit);
            Assert.Empty(cr.Errors.Cast<CompilerError>().Where(e => !e.IsWarning).Select(e => e.ToString()));
        }

        [Fact]
        public void DoLoopWithStepAndNoBlanks()
        {
            // No blanks around = and the commas, a step of 2, and an undeclared J, which is
            // declared inline in the for.
            string cs = new Fortran77_C().Execute(100,
                "      SUBROUTINE STEP(N)\n      INTEGER N\n      DO 5 J=10,N,2\n      N = N + J\n    5 CONTINUE\n      END\n");
            Assert.Contains("for(int J=10; J<=N; J+=2) {", cs);
        }

        [Fact]
        public void ImplicitTypesDataIntrinsicsAndLoopGotoCompile()
        {
            // IMPLICIT DOUBLE PRECISION covers A-H and O-Z, so undeclared Z and TOTAL become
            // double while KIND stays int; DATA M /3/ becomes an assignment, and a GOTO to the
            // loop's own label becomes continue.
            string cs = new Fortran77_C().Execute(100,
                "      SUBROUTINE WORK(N, X, FLAG, TOTAL, KIND)\n" +
                "      IMPLICIT DOUBLE PRECISION (A-H, O-Z)\n" +
                "      INTEGER N, I, M\n      DIMENSION X(10)\n      LOGICAL FLAG\n" +
                "      DOUBLE PRECISION Y\n      DATA M /3/\n      TOTAL = 0.0\n" +
                "      DO 10 I = 1, N\n         IF (X(I) .LT. 0.0) GOTO 10\n" +
                "         TOTAL = TOTAL + DBLE(MOD(I, M)) + MAX0(INT(X(I)), N)\n   10 CONTINUE\n" +
                "      IF (FLAG) GOTO 20\n      TOTAL = -TOTAL\n   20 CONTINUE\n" +
                "      Y = TOTAL\n      Z = Y\n      KIND = N\n      CALL SHOW(Z)\n      END\n");

            Assert.Contains("public void WORK(int N,double[] X,bool FLAG,double TOTAL,int KIND)", cs);
            Assert.Contains("double Y = 0.0;", cs);
            Assert.Contains("double Z = 0.0;", cs);
            Assert.Matches(@"\n\s*M = 3;", cs);
            Assert.Contains("continue; /* GOTO 10 */", cs);
            // DBLE becomes a (double) cast, MOD becomes XMath.Mod, MAX0 becomes Math.Max and INT
            // becomes an (int) cast.
            Assert.Contains("(double)(XMath.Mod(I,M)) + Math.Max((int)(X[I]),N);", cs);
            // CALL SHOW(Z) must stay a call and must not be taken as an assignment to a variable
            // SHOW.
            Assert.DoesNotContain("SHOW =", cs);

            // the labelled CONTINUE after the loop is no C# continue
            string unit = "using System;\nstatic class XMath { public static int Mod(int a, int b) { return a % b; } }\n" +
                "public class Work {\nvoid SHOW(double s) { }\n" + cs + "\n}\n";
            // XMath is supplied in the unit so that the translated MOD compiles.
            CompilerResults cr = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(new CompilerParameters(), unit);
            Assert.Empty(cr.Errors.Cast<CompilerError>().Where(e => !e.IsWarning).Select(e => e.ToString()));
        }

        [Fact]
        public void ErrorPathsAnswerWithBang()
        {
            // Three refusals: Source with the first argument at 2, a PROGRAM instead of a
            // SUBROUTINE, and input that holds only a comment.
            Assert.StartsWith("!", new Fortran77_C().Execute(2, Source));
            Assert.StartsWith("!", new Fortran77_C().Execute(100, "      PROGRAM MAIN\n      END\n"));
            Assert.StartsWith("!", new Fortran77_C().Execute(100, "C ONLY A COMMENT\n"));
        }

        private static int Count(string s, char c)
        {
            int n = 0;
            foreach (char x in s) if (x == c) n++;
            return n;
        }
    }
}
